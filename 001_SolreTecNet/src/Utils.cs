/*
 * Helpers that convert text and files to and from base64, with or without a single-entry zip
 * wrapper. EncodeFile reads a file, zips it as one entry and returns the archive as base64.
 * DecodeRaw and Decode reverse that: base64, then zip, then the bytes of the first entry.
 * UnzipToFile extracts the first entry of a zip file on disk, and EncodeFileToBase64 encodes raw
 * file bytes with no zipping. Most methods turn empty input or failure into an empty string or
 * null instead of throwing; DecodeBase64 and UnzipToFile let exceptions through.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace SolreTec.Net
{
    public static class Utils
    {
        /// <summary>
        /// Converts the text to UTF-8 and then to base64, e.g. "Hi" gives bytes 0x48 0x69 and the
        /// result "SGk=". Null or empty input returns an empty string.
        /// </summary>
        public static string EncodeToBase64(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            var base64EncodedBytes = new byte[input.Length];
            base64EncodedBytes = System.Text.Encoding.UTF8.GetBytes(input);
            return System.Convert.ToBase64String(base64EncodedBytes);
        }

        public static string DecodeBase64(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            // Input that is not valid base64 throws FormatException here; nothing in this method
            // catches it.
            var base64EncodedBytes = System.Convert.FromBase64String(input);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Takes a file path and returns the base64 of a zip archive whose single entry is that
        /// file, named by its file name and stamped with its last write time. A missing path or any
        /// exception gives an empty string.
        /// </summary>
        public static string EncodeFile(string input)
        {
            if (string.IsNullOrEmpty(input) || !File.Exists(input))
            {
                return string.Empty;
            }

            try
            {
                var file = new FileInfo(input);
                var inputFile = new FileStream(input, FileMode.Open, FileAccess.Read, FileShare.Read);
                var outStream = new MemoryStream();
                var z = new ZipOutputStream(outStream);

                var entry = new ZipEntry(Path.GetFileName(input));
                entry.DateTime = file.LastWriteTime;
                entry.Size = file.Length;

                z.UseZip64 = UseZip64.Off;
                z.PutNextEntry(entry);
                StreamUtils.Copy(inputFile, z, new byte[4096]);
                z.CloseEntry();
                // With IsStreamOwner off, Close writes the end of the archive without closing
                // outStream, so the finished bytes can still be read from it below.
                z.IsStreamOwner = false;
                z.Close();

                inputFile.Close();
                outStream.Position = 0;

                var buffer = outStream.ToArray();
                return Convert.ToBase64String(buffer);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Extracts only the first entry of the archive, overwriting szDestination. Any further
        /// entries are ignored, and an archive with no entries creates no file. IO and zip errors
        /// propagate to the caller after the stream is closed.
        /// </summary>
        public static void UnzipToFile(string szZipFile, string szDestination)
        {
            ZipInputStream zipInputStream = null;
            try
            {
                zipInputStream = new ZipInputStream(new FileStream(szZipFile, FileMode.Open));
                var zipEntry = zipInputStream.GetNextEntry();
                if (zipEntry != null)
                {
                    var data = new byte[4096];
                    // unzip file if any
                    using (FileStream output_file = File.Create(szDestination))
                    {
                        StreamUtils.Copy(zipInputStream, output_file, data);
                    }
                }
            }
            finally
            {
                if (zipInputStream != null)
                {
                    zipInputStream.Close();
                }
            }
        }

        /// <summary>
        /// Unlike EncodeFile, this encodes the file bytes unzipped. A missing file gives an empty
        /// string.
        /// </summary>
        public static string EncodeFileToBase64(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return string.Empty;
            }

            return System.Convert.ToBase64String(File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// Inverse of EncodeFile. It returns the bytes of the archive's first entry, or null for
        /// empty input, an archive with no entries, bad base64 or a corrupt zip.
        /// </summary>
        public static byte[] DecodeRaw(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            try
            {
                var buffer = System.Convert.FromBase64String(input);
                var inputData = new MemoryStream(buffer);
                var inputStream = new ZipInputStream(inputData);
                var zipEntry = inputStream.GetNextEntry();
                if (zipEntry != null)
                {
                    var uncompressedBuffer = new MemoryStream();
                    StreamUtils.Copy(inputStream, uncompressedBuffer, new byte[4096]);
                    uncompressedBuffer.Position = 0;
                    return uncompressedBuffer.ToArray();
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Text form of DecodeRaw, read as UTF-8. Every failure case of DecodeRaw comes back as an
        /// empty string.
        /// </summary>
        public static string Decode(string input)
        {
            var uncompresseInput = DecodeRaw(input);
            if (uncompresseInput == null)
            {
                return string.Empty;
            }

            return System.Text.Encoding.UTF8.GetString(uncompresseInput);
        }
    }
}
