/*
 * Keeps scheduled-deployment settings and a list of indexed credentials in a shape XmlSerializer
 * can read and write, plus a map from keys to lists of values. DeploymentSettingsXmlData exposes
 * an on/off flag, a time of day as "HH:mm" text and a DeploymentCredentials element. Its Clone
 * makes a deep copy, while Update copies values in but keeps its own credentials object.
 * DeploymentCredentials holds DeploymentCredential items in an ArrayList, identifies each by its
 * Index, and builds filtered or sorted arrays on every read. Multimap groups IComparable values
 * under keys in a Hashtable, one MultimapElement per key, and drops a key once its list is empty.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Enterprise.VssUpgradeUtility.DataMigration31
{
    [Serializable]
    public class DeploymentSettingsXmlData
    {
        [XmlAttribute("EnableScheduledDeployment", DataType="boolean")]
        public bool EnableScheduledDeployment
        {
            get { return this.enableScheduledDeployment; }
            set { this.enableScheduledDeployment = value; }
        }

        [XmlAttribute("DailySchedule", DataType = "string")]
        public string DailySchedule
        {
            // Only hours and minutes survive serialization, on a 24-hour clock: a schedule of
            // 14:30:45 is written as "14:30", and the seconds and the date are lost.
            get { return this.dailySchedule.ToString("HH:mm"); }
            // DateTime.Parse reads the text with the current culture, so "14:30" becomes today's
            // date at 14:30, and text it cannot parse throws FormatException.
            set { this.dailySchedule = DateTime.Parse(value); }
        }

        [XmlElement("Credentials", Type = typeof(DeploymentCredentials))]
        public DeploymentCredentials CredentialSettings
        {
            get { return this.credentials; }
            set { this.credentials = value; }
        }

        public DeploymentSettingsXmlData Clone()
        {
            DeploymentSettingsXmlData clone = new DeploymentSettingsXmlData();

            clone.enableScheduledDeployment = this.enableScheduledDeployment;
            clone.dailySchedule = this.dailySchedule;
            // The credentials are cloned so the copy and the original do not share one list.
            clone.credentials = this.credentials.Clone();

            return clone;
        }

        public void Update(DeploymentSettingsXmlData chgData)
        {
            this.enableScheduledDeployment = chgData.enableScheduledDeployment;
            this.dailySchedule = chgData.dailySchedule;
            // The existing credentials object is refilled rather than replaced, so anyone holding
            // CredentialSettings sees the new list.
            this.credentials.Update(chgData.credentials);
        }

        /// <summary>
        /// Starts as an empty collection so Clone and Update have an object to work on before any
        /// XML is read.
        /// </summary>
        DeploymentCredentials credentials = new DeploymentCredentials();
        private DateTime dailySchedule;
        private bool enableScheduledDeployment;
    }

    [Serializable]
    public class DeploymentCredentials
    {
        [XmlElement("Credential", Type = typeof(DeploymentCredential))]
        public DeploymentCredential[] Credentials
        {
            get
            {
                // A new array is built on each read, so changing the array does not change the
                // list, though its items are the same objects.
                return (DeploymentCredential[])(credentials.ToArray(typeof(DeploymentCredential)));
            }
            set
            {
                // The setter replaces the contents, not the list, and a null array leaves the list
                // empty.
                credentials.Clear();

                if (value != null)
                {
                    foreach (DeploymentCredential c in value)
                    {
                        credentials.Add(c);
                    }
                }
            }
        }

        // Filtered array
        [XmlIgnore]
        public DeploymentCredential[] CheckedCredentials
        {
            get
            {
                // Keeps only the items whose Checked is true, in list order.
                ArrayList arr = new ArrayList();

                foreach (DeploymentCredential c in this.credentials)
                {
                    if (c.Checked == true) arr.Add(c);
                }

                return (DeploymentCredential[])(arr.ToArray(typeof(DeploymentCredential)));
            }
        }

        // Filtered array
        [XmlIgnore]
        public DeploymentCredential[] CheckedCredentialsSortedByIndex
        {
            get
            {
                ArrayList arr = new ArrayList();

                // Collects the Index of each checked credential, sorts the indexes, and then looks
                // each one up. For example, checked indexes 5, 2 and 9 sort to 2, 5, 9, and the
                // result follows that order.
                int[] intArray = new int[CheckedCredentials.Length];
                for (int i = 0; i < intArray.Length; i++)
                {
                    intArray[i] = CheckedCredentials[i].Index;
                }

                Array.Sort(intArray);

                foreach (int i in intArray)
                {
                    arr.Add(GetCredential(i));
                }

                return (DeploymentCredential[])(arr.ToArray(typeof(DeploymentCredential)));
            }
        }

        /// <summary>
        /// Linear search that returns the first credential with a matching Index, or null if none
        /// matches.
        /// </summary>
        private DeploymentCredential GetCredential(int index)
        {
            foreach (DeploymentCredential c in this.credentials)
            {
                if (index == c.Index) return c;
            }

            return null;
        }
        
        private ArrayList credentials = new ArrayList();

        /// <summary>
        /// Returns one more than the highest Index present. An empty list gives 1, and indexes 1, 4
        /// and 2 give 5.
        /// </summary>
        private int GetNewIndex()
        {
            int newIndex = 0;

            foreach (DeploymentCredential c in this.credentials)
            {
                if (c.Index > newIndex) newIndex = c.Index;
            }

            newIndex++;

            return newIndex;
        }

        public void AddCredential(string user, string password, string domain)
        {
            int newIndex = GetNewIndex();

            // The index comes from GetNewIndex, so it is larger than any index already in the
            // list.
            this.credentials.Add(new DeploymentCredential(newIndex, user, password, domain, true));
        }

        public void RemoveCredential(int index)
        {
            foreach (DeploymentCredential c in this.credentials)
            {
                // Returning right after Remove means the foreach never goes on over the changed
                // ArrayList, which would throw InvalidOperationException. An unknown index leaves
                // the list unchanged.
                if (index == c.Index)
                {
                    this.credentials.Remove(c);
                    return;
                }
            }
        }

        public DeploymentCredentials Clone()
        {
            DeploymentCredentials clone = new DeploymentCredentials();

            foreach (DeploymentCredential cred in this.credentials)
            {
                clone.credentials.Add(cred.Clone());
            }

            return clone;
        }

        public void Update(DeploymentCredentials chgData)
        {
            // The whole list is replaced by clones of chgData's items, so later changes to chgData
            // do not reach this object.
            this.credentials.Clear();

            foreach (DeploymentCredential cred in chgData.credentials)
            {
                this.credentials.Add(cred.Clone());
            }
        }
    }


    /// <summary>
    /// Holds the values stored under one key. The constructor requires a first value, so an element
    /// never starts out empty.
    /// </summary>
    public class MultimapElement
    {
        public MultimapElement(IComparable objectValue)
        {
            if (objectValue == null)
            {
                throw new ArgumentNullException("objectValue");
            }

            this.elements = new ArrayList();
            this.elements.Add(objectValue);
        }

        public void Add(IComparable objectValue)
        {
            if (objectValue == null)
            {
                throw new ArgumentNullException("objectValue");
            }

            this.elements.Add(objectValue);
        }

        public void Remove(IComparable objectToRemove)
        {
            if (objectToRemove == null)
            {
                throw new ArgumentNullException("objectToRemove");
            }

            // ArrayList.Remove compares with Equals and removes only the first match. A value that
            // is not present is ignored.
            this.elements.Remove(objectToRemove);
        }

        public ArrayList Values
        {
            get
            {
                ArrayList returnValues = null;

                // Returns the live list, not a copy, so changes to the result change the element.
                // An empty list comes back as null.
                if (this.elements != null && this.elements.Count > 0)
                {
                    returnValues = this.elements;
                }

                return returnValues;
            }
        }

        public int Count
        {
            get
            {
                if (this.elements == null) return 0;

                return this.elements.Count;
            }
        }

        public void Clear()
        {
            this.elements.Clear();
        }

        private ArrayList elements;
    }

    public class Multimap
    {
        public Multimap()
        {
            hashMap = new System.Collections.Hashtable();
        }

        public int Count
        {
            get 
            { 
                // Counts keys, not the values stored under them.
                return hashMap.Count; 
            }
        }

        public ArrayList this[object key]
        {
            get
            {
                ArrayList returnValues = null;

                // Keys that are not present give null. Hashtable.ContainsKey throws
                // ArgumentNullException for a null key.
                if (hashMap.ContainsKey(key))
                {
                    returnValues =((MultimapElement)hashMap[key]).Values;
                }

                return returnValues;
            }
        }

        public bool ContainsKey(object key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            return this.hashMap.ContainsKey(key);
        }

        public void Add(object objectKey, IComparable objectValue)
        {
            if (objectKey == null)
            {
                throw new ArgumentNullException("objectKey");
            }

            if (objectValue == null)
            {
                throw new ArgumentNullException("objectValue");
            }

            // The first value for a key creates its element, and later values are appended, so one
            // key can hold the same value more than once.
            if (!hashMap.ContainsKey(objectKey))
            {
                this.hashMap.Add(objectKey, new MultimapElement(objectValue));
            }
            else
            {
                MultimapElement me = (MultimapElement)hashMap[objectKey];
                me.Add(objectValue);
            }
        }

        public void Remove(object key, IComparable compareValue)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (compareValue == null)
            {
                throw new ArgumentNullException("compareValue");
            }

            if (hashMap.ContainsKey(key))
            {
                MultimapElement me = (MultimapElement)hashMap[key];
                if (me != null)
                {
                    me.Remove(compareValue);
                }

                // The key is dropped once its last value is gone, so the indexer returns null for
                // it and Count includes only keys that still have values.
                if (me.Count == 0)
                {
                    hashMap.Remove(key);
                }
            }
        }

        public void Clear()
        {
            // Each element is cleared before the table is emptied, so lists already handed out by
            // the indexer become empty too.
            foreach (System.Collections.DictionaryEntry entry in hashMap)
            {
                MultimapElement me = (MultimapElement)entry.Value;
                me.Clear();
            }

            this.hashMap.Clear();
        }

        private System.Collections.Hashtable hashMap;
    }
}
