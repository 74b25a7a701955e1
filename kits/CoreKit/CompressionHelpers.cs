/*
 * Converts byte arrays to gzip-compressed base64 text and back; DecompressToMemoryFromBase64 reads
 * the form CompressToBase64 writes.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace TELTATRO.CoreKit
{
	/// <summary>Binary data stored as text: gzip-compressed, then base64.</summary>
	public static class CompressionHelpers
	{
		public static string CompressToBase64(byte[] data)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
					zip.Write(data, 0, data.Length);
				// Read only after the GZipStream is disposed, which flushes the last compressed
				// block; ToArray still works on the closed MemoryStream.
				return Convert.ToBase64String(output.ToArray());
			}
		}

		/// <summary>The decompressed bytes, positioned at the start.</summary>
		public static MemoryStream DecompressToMemoryFromBase64(string base64)
		{
			MemoryStream output = new MemoryStream();
			using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress))
				zip.CopyTo(output);
			// Rewinds after CopyTo; the returned stream is left open for the caller.
			output.Position = 0;
			return output;
		}
	}
}
