using System;

namespace Enterprise.Service.Agent
{
    /// <summary>
    /// The metadata used in writing incoming files to disk
    /// </summary>
    public class IncomingFileHeader
    {
        /// <summary>
        /// Gets or sets the agent unique identifier.
        /// </summary>
        /// <value>
        /// The agent unique identifier.
        /// </value>
        public string AgentGuid { get; set; }
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName { get; set; }
        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath { get; set; }
        /// <summary>
        /// Gets or sets the total of the chunks.
        /// </summary>
        /// <value>
        /// The total of the chunks.
        /// </value>
        public int ChunksTotal { get; set; }
        /// <summary>
        /// Gets or sets the last saved index of the chunk.
        /// </summary>
        /// <value>
        /// The last index of the chunk.
        /// </value>
        public int LastSavedChunkIndex { get; set; }
        /// <summary>
        /// Gets or sets the last updated at.
        /// </summary>
        /// <value>
        /// The last updated at.
        /// </value>
        public DateTime LastUpdatedAt { get; set; }
    }
}
