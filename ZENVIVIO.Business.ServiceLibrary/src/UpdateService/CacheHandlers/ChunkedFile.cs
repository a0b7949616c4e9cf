namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    using Enterprise.Logging;
    using System;
    using System.IO;
    using ZENVIVIO.Foundation.Helpers.Cryptography;

    /// <summary>
    /// Serves one package file as base64 chunks of CHUNK_SIZE_IN_BYTES. The MD5 and chunk count are
    /// fixed when the object is built, so they go stale if the file changes later.
    /// </summary>
    public class ChunkedFile
    {
        /// <summary>
        /// Size of a single file chunk in bytes
        /// </summary>
        public const int CHUNK_SIZE_IN_BYTES = 96000;

        private int _packageversion;
        private string _fullPath;
        private string _packageIndex;
        private int _chunkCount;

        /// <summary>
        /// Gets The MD5 of the file
        /// </summary>
        public string MD5 { get; private set; }

        /// <summary>
        /// Gets The file kind: Engine, Definition or Software
        /// </summary>
        public PackageKindEnum Kind { get; private set; }

        public ChunkedFile(string packageIndex, int packageVersion, string fullPath, PackageKindEnum kind)
        {
            _packageIndex = packageIndex;
            _packageversion = packageVersion;
            _fullPath = fullPath;
            FileInfo fi = new FileInfo(_fullPath);
            // Reads the whole file once to hash it. Any failure, such as a missing file, is thrown
            // from the constructor.
            MD5 = MD5Helper.CalculateHashForFile(_fullPath);
            Kind = kind;
            // Rounds up, so a partial final chunk counts as a chunk. For example, 200000 bytes
            // gives ceil(2.083) = 3 chunks, and an empty file gives 0, so GetChunk then always
            // returns empty.
            _chunkCount = (int)Math.Ceiling(((decimal)fi.Length) / CHUNK_SIZE_IN_BYTES);
        }

        /// <summary>
        /// Gets the version of this package
        /// </summary>
        public int PackageVersion
        {
            get
            {
                return _packageversion;
            }
        }

        /// <summary>
        /// Gets the full path to a file (so we can stream chuncks)
        /// </summary>
        public string GetFullPath
        {
            get
            {
                return _fullPath;
            }
        }

        /// <summary>
        /// Gets the number of chunks in a file based on the size.
        /// </summary>
        public int NumberOfChunks
        {
            get
            {
                return _chunkCount;
            }
        }

        /// <summary>
        /// Gets the package index (name of the package)
        /// </summary>
        public string PackageIndex
        {
            get
            {
                return _packageIndex;
            }
        }

        /// <summary>
        /// Gets a specific Chunk of a file
        /// </summary>
        /// <param name="chunkIndex">The chunk to retreive</param>
        /// <returns>The file portion</returns>
        public string GetChunk(ref int chunkIndex)
        {
            string retval = string.Empty;
            // Any out-of-range index, including -1, returns empty without changing chunkIndex.
            if (chunkIndex < 0 || chunkIndex > _chunkCount - 1)
            {
                return string.Empty;
            }

            try
            {
                // A file that has disappeared gives an empty string, but chunkIndex still advances
                // below.
                if (File.Exists(_fullPath))
                {
                    //Instancing FileStream
                    using (FileStream fsInputStream = File.Open(_fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        //set the point where u need read the file 
                        fsInputStream.Seek(((long)CHUNK_SIZE_IN_BYTES * chunkIndex), SeekOrigin.Begin);

                        //Instancing binaryReader
                        using (BinaryReader binaryReader = new BinaryReader(fsInputStream))
                        {
                            // Reads up to one chunk. The last chunk is shorter, for example 8000
                            // bytes for a 200000-byte file.
                            retval = Convert.ToBase64String(binaryReader.ReadBytes(CHUNK_SIZE_IN_BYTES));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to retrieve chunk. PackageIndex: {0} Chunk {1} of {2}", this.PackageIndex, chunkIndex, this.NumberOfChunks);
                return string.Empty;

            }

            //Wrap it around but don't indicate file size changed to clients so they don't have to do anything when they get our return "offset"
            if (chunkIndex == _chunkCount - 1)
            {
                // -1 tells the caller that the last chunk has been sent. Passing -1 back in gets
                // an empty result, not chunk 0.
                chunkIndex = -1;
            }
            else
            {
                chunkIndex = chunkIndex + 1;
            }

            return retval;
        }
    }
}
