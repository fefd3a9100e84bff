/*
 * Maps a file extension, including its leading dot, to a MIME type without regard to case; for
 * example ".JPEG" gives "image/jpeg". Any unlisted extension falls back to
 * "application/octet-stream", and the extension must not be null.
 */
namespace IIIU
{
    public class MiMe
    {
        public static string GetMimeType(string extension)
        {
            switch (extension.ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".gif":
                    return "image/gif";
                case ".rar":
                    return "application/x-rar-compressed";
                case ".zip":
                    return "application/zip";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
