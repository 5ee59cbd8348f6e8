using System.IO;

namespace ConvertPowerpointToEXE4dots
{
	/// <summary>
	/// Util class to checksum a file between the embedding process and the extracting process.
	/// </summary>
	class CRCChecker
	{
		/// <summary>
		/// Write the CRC of a file in this file
		/// </summary>
        public static bool WriteCRC(string filepath)
        {
			byte[] crcKey = null;
			if (ConvertPowerpointToEXE4dots.Properties.Settings.Default.PreventModification)
			{
				FileCRC32 crc = new FileCRC32();
				using (FileStream fs = new FileStream(filepath, FileMode.Open))
				{
					using (StreamReader sr = new StreamReader(fs))
					{
						// The hash covers the file before the marker is appended, so a checker
						// must exclude the trailing marker and hash bytes.
						crcKey = crc.ComputeHash(fs);
						//You're going to lose some performance but at least now I can keep my hash private.
						crcKey = EncryptHelper.EncryptBytes(crcKey, "ENCRYPTION_KEY_PLACEHOLDER");
					}
				}
			}
            using (BinaryWriter BW = new BinaryWriter(new FileStream(filepath, FileMode.Append)))
            {
                // add a marker at file end : first 3 bytes (internal bytes representation) are '|||'
                BW.Seek(0, SeekOrigin.End);
				// The marker is written even when PreventModification is off, and then nothing
				// follows it.
				char firstChar = '|';
                for (int i = 0; i < 3; i++)
                {
					BW.Write(firstChar);
				}
				if (ConvertPowerpointToEXE4dots.Properties.Settings.Default.PreventModification)
				{
					// The hash bytes have no length prefix, so everything after the marker is the
					// hash.
					for (int i = 0; i < crcKey.Length; i++)
					{
						BW.Write(crcKey[i]);
					}
				}
            }

            return true;
        }
	}
}
