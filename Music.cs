/*
 * Reads an MP3's title and first performer through the TagLib library, turning a missing tag field
 * into an empty string.
 */
using System;

namespace Music
{
    /// <summary>
    /// MP3 文件 ID3 标签中的歌名和歌手
    /// </summary>
    public class Mp3Info
    {
        public string Title = String.Empty;
        public string Artist = String.Empty;

        /// <summary>
        /// 读取文件的 ID3 标签；文件没有标签或读不出时，歌名和歌手为空
        /// </summary>
        public static Mp3Info Read(string path)
        {
            Mp3Info info = new Mp3Info();
            // Every failure, such as a missing, unreadable or unsupported file, is swallowed and
            // leaves both fields empty, so callers always get an object back.
            try
            {
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    info.Title = file.Tag.Title ?? String.Empty;
                    info.Artist = file.Tag.FirstPerformer ?? String.Empty;
                }
            }
            catch (Exception)
            {
            }
            return info;
        }
    }
}
