using System;

namespace Enterprise.Arsenal.DeferredWorkQueue
{
    /// <summary>
    /// Data pairs that are store in the Payload of the work item.
    /// </summary>
    [Serializable]
    public class AgentDWDataPair : IEquatable<AgentDWDataPair>
    {
        /// <summary>
        /// Gets or sets the agnet GUID.
        /// </summary>
        public string AgentGuid { get; set; }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Determines whether the specified, is equals to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// 	<c>true</c> if the specified, is equals to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(AgentDWDataPair other)
        {
            // Two pairs are equal only when both the agent GUID and the data string match exactly,
            // using ordinal, case-sensitive string equality.
            if (this.AgentGuid == other.AgentGuid && this.Data == other.Data)
            {
                return true;
            }
            else
            {
                return false;
            }//else
        }//Equals

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // Anything that is not an AgentDWDataPair, including null, is never equal.
            if (!(obj is AgentDWDataPair))
            {
                return false;
            }//if
            return this.Equals((AgentDWDataPair)obj);
        }//Equals


        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Must agree with Equals, so it hashes the same two fields. Both AgentGuid and Data
            // must be non-null before a pair goes into a hashed collection, or this call throws.
            return this.AgentGuid.GetHashCode() ^ this.Data.GetHashCode();
        }//GetHashCode()
    }//class AgentDWDataPair
}//namespace Enterprise.Arsenal.DeferredWorkQueue
