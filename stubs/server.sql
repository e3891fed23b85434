-- Stand-in for the broadcast server, which registers consoles and devices in its database.
-- That server is not part of this program and is not rebuilt: this file registers one console
-- (id 1, multicast 239.255.0.1:5000) and three devices in its session, as the server would.
DELETE FROM device;
DELETE FROM caller;
INSERT INTO caller (CallerID, Name, Remark, SessionID, Status) VALUES (1, '一号呼叫台', '239.255.0.1', 5000, 0);
INSERT INTO device (Name, SessionID) VALUES ('一楼大厅', 5000), ('二楼走廊', 5000), ('操场', 5000);
