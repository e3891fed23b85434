-- 广播服务器数据库：呼叫台和会话中的设备
CREATE TABLE IF NOT EXISTS caller (
    CallerID  INT PRIMARY KEY,
    Name      VARCHAR(64) NOT NULL,
    Remark    VARCHAR(64) NOT NULL,          -- 组播地址
    SessionID INT NOT NULL,                  -- 组播端口，也是会话编号
    Status    INT NOT NULL DEFAULT 0,        -- 1：会话已开启；0：已关闭
    AliveTime DATETIME NULL                  -- 最近一次心跳
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS device (
    DeviceID  INT AUTO_INCREMENT PRIMARY KEY,
    Name      VARCHAR(64) NOT NULL,
    SessionID INT NOT NULL                   -- 设备所在的会话
) DEFAULT CHARSET = utf8mb4;
