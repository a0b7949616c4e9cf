using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Class defining Xml data to describe email message properties.
    /// </summary>
    [Serializable]
    public class EmailXmlData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailXmlData"/> class.
        /// </summary>
        public EmailXmlData()
        {
            // Each field starts out holding its own tag, so formatting leaves a tag such as
            // "%AGENTNAME%" in the text unchanged when its value was never set.
            this.IsHtmlBody = false;

            this._emailFields = new string[_emailReplaceTags.Length];
            
            for (int i = 0; i < _emailReplaceTags.Length; ++i)
            {
                this._emailFields[i] = _emailReplaceTags[i]; //Keep tag as default
            }//for
                        
            this._emailThreatFields = new string[_emailThreatReplaceTags.Length];

            for (int i = 0; i < _emailThreatReplaceTags.Length; ++i)
            {
                this._emailThreatFields[i] = _emailThreatReplaceTags[i]; //Keep tag as default
            }//for

            this._emailTraceFields = new string[_emailTraceReplaceTags.Length];

            for (int i = 0; i < _emailTraceReplaceTags.Length; ++i)
            {
                this._emailTraceFields[i] = _emailTraceReplaceTags[i]; //Keep tag as default
            }//for
        }//EmailXmlData()
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailXmlData"/> class.
        /// </summary>
        public EmailXmlData(string templatePath, string installedLanguage)
        {
            // This constructor also loads the three templates from disk. A missing template file
            // throws from the constructor.
            this.IsHtmlBody = false;

            this._emailFields = new string[_emailReplaceTags.Length];
            
            this._emailThreatFields = new string[_emailThreatReplaceTags.Length];
            
            this._emailTraceFields = new string[_emailTraceReplaceTags.Length];
            
            
            this._templatePath = templatePath;
            
            // Template names are built from the path, a fixed base name and the language. For
            // example, the language "en" reads "Cse20EmailHeaderTemplate_en.txt" under
            // templatePath.
            this._emailHeaderTemplate = this.ReadEmailHeaderTemplate(this._templatePath, installedLanguage);

            this._emailThreatTemplate = this.ReadThreatTemplate(this._templatePath, installedLanguage);

            this._emailTraceTemplate = this.ReadTraceTemplate(this._templatePath, installedLanguage);

            
            for (int i = 0; i < _emailReplaceTags.Length; ++i)
            {
                this._emailFields[i] = _emailReplaceTags[i]; //Keep tag as default
            }//for

            for (int i = 0; i < _emailThreatReplaceTags.Length; ++i)
            {
                this._emailThreatFields[i] = _emailThreatReplaceTags[i]; //Keep tag as default
            }//for

            for (int i = 0; i < _emailTraceReplaceTags.Length; ++i)
            {
                this._emailTraceFields[i] = _emailTraceReplaceTags[i]; //Keep tag as default
            }//for
        }//EmailXmlData()
        /// <summary>
        /// Read contents from the file.
        /// </summary>
        /// <param name="FileStream">Instance of type FileStream.</param>
        /// <returns>Instance of type EmailXmlData.</returns>
        public static EmailXmlData ReadFromFile(FileStream FileStream)
        {
            // The binder limits what the stream may contain to this class, string and string[].
            // Any other type fails with SerializationException before an object of that type is
            // created.
            BinaryFormatter obj = new BinaryFormatter();
            obj.Binder = new EmailXmlDataBinder();
            return (EmailXmlData)obj.Deserialize(FileStream);
        }//ReadFromFile()
        /// <summary>
        /// Write current instance content to the file.
        /// </summary>
        /// <param name="FilePath">Path to the destination file.</param>
        public void WriteToFile(string FilePath)
        {
            using (FileStream fs = new FileStream(FilePath, FileMode.Create)) 
            { 
                BinaryFormatter obj = new BinaryFormatter();
                obj.Serialize(fs, this);
            }       //using FileStream

        }//WriteToFile()

        /// <summary>
        /// Restricts deserialization to the types that make up email data.
        /// </summary>
        private sealed class EmailXmlDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(EmailXmlData).FullName)
                {
                    return typeof(EmailXmlData);
                }//if
                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }//if
                if (typeName == typeof(string[]).FullName)
                {
                    return typeof(string[]);
                }//if
                throw new SerializationException("Unexpected type in email data: " + typeName);
            }//BindToType()
        }//class EmailXmlDataBinder
    
#region Class members

        /// <summary>
        /// Enumerates indexes to the replaceable tags.
        /// </summary>
        private enum replaceTagIndexes
        {
            /// <summary>
            /// Enumerator item specifies software product version.
            /// </summary>
            SoftwareVersion = 0,
            /// <summary>
            /// Enumerator item specifies threat definition version.
            /// </summary>
            ThreatDbVersion = 1,
            /// <summary>
            /// Enumerator item specifies email's destination.
            /// </summary>
            ToAddress = 2,
            /// <summary>
            /// Enumeator item specifies email's source.
            /// </summary>
            FromAddress = 3,
            /// <summary>
            /// Enumerator item specifies email's Subject.
            /// </summary>
            Subject = 4,
            /// <summary>
            /// Enumerator item specifies email's body.
            /// </summary>
            BodyText = 5,
            /// <summary>
            /// Enumerator item specifies email's Date/Time.
            /// </summary>
            DateTime = 6,
            /// <summary>
            /// Enumerator item specifies email's agent name.
            /// </summary>
            AgentName = 7,
            /// <summary>
            /// Enumerator item specifies email's agent IP address.
            /// </summary>
            AgentIp = 8,
            /// <summary>
            /// Enumerator item specifies email's policy name.
            /// </summary>
            PolicyName = 9,
            /// <summary>
            /// Enumerator item specifies email's logged in user name.
            /// </summary>
            UserName = 10
        }

        /// <summary>
        /// Indexes into _emailThreatFields. They must stay in the same order as
        /// _emailThreatReplaceTags.
        /// </summary>
        private enum replaceThreatHeadTagIndexes
        {
            ThreatName = 0,
            Category = 1,
            ThreatSeverity = 2,
            ActionPerformed = 3
        }

        /// <summary>
        /// Index into _emailTraceFields, in the same order as _emailTraceReplaceTags.
        /// </summary>
        private enum replaceThreatDetailTagIndexes
        {
            TraceDetail = 0
        }  
        #endregion Class members

    /// <summary>
    /// Server address or IP address.
    /// </summary>
    private string _serverStr = string.Empty;
    /// <summary>
    /// Server port number for data exchange.
    /// </summary>
    private int _serverPort = 25; // SMTP port number
    /// <summary>
    /// User authentication type
    /// </summary>
    private string _authType; 
    /// <summary>
    /// User name recognized by SMTP server.
    /// </summary>
    private string _usernameStr = string.Empty;
    /// <summary>
    /// User's SMTP password in encrypted form.
    /// </summary>
    private string _encryptedPasswordStr = string.Empty;

        /// <summary>
        /// Gets or sets the email DateTime.
        /// </summary>
        /// <value>The DateTime.</value>
        [XmlAttribute("DateTime", DataType="string")]
        public string DateTime
        {
            get
            {
                // Reads and writes slot 6 of _emailFields, the slot paired with "%DATETIME%".
                return this._emailFields[(int)replaceTagIndexes.DateTime];
            }//get
            set
            {
                this._emailFields[(int)replaceTagIndexes.DateTime] = value;
            }//set
        }
    /// <summary>
    /// Server address or IP address.
    /// </summary>
    [XmlAttribute("Server", DataType="string")]
    public string Server
    {
        get
        {
            return this._serverStr;
        }//get
        set
        {
            this._serverStr = value;
        }//set
    }
    /// <summary>
    /// Server port number.
    /// </summary>
    [XmlAttribute("Port", DataType="int")]
    public int Port
    {
        get
        {
            return this._serverPort;
        }//get
        set
        {
            this._serverPort = value;
        }//set
    }
    /// <summary>
    /// User's authentication type.
    /// </summary>
    [XmlAttribute("AuthType", DataType="string")]
    public string AuthType
    {
        get
        {
            // Calling ToString on a string returns the same value. If _authType was never set, the
            // getter returns an empty string.
            return (this._authType ?? string.Empty).ToString(); 
        }//get
        set
        {
            this._authType = value;
        }//set
    }
    /// <summary>
    /// User name recognized by SMTP server.
    /// </summary>
    [XmlAttribute("User", DataType="string")]
    public string User
    {
        get
        {
            return this._usernameStr;
        }//get
        set
        {
            this._usernameStr = value;
        }//set
    }
    /// <summary>
    /// User SMTP password
    /// </summary>
    [XmlAttribute("EncryptedPassword", DataType="string")]
    public string EncryptedPassword
    {
        get
        {
            return this._encryptedPasswordStr;
        }//get
        set
        {
            this._encryptedPasswordStr = value;
        }//set
    }
    /// <summary>
    /// Software product version
    /// </summary>
    [XmlAttribute("SoftwareVersion", DataType="string")]
    public string SoftwareVersion
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.SoftwareVersion];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.SoftwareVersion] = value;
        }//set
    }
    /// <summary>
    /// threat definition version.
    /// </summary>
    [XmlAttribute("ThreatVersion", DataType="string")]
    public string ThreatVersion
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.ThreatDbVersion];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.ThreatDbVersion]=value;
        }//set
    }
    /// <summary>
    /// E-mail recipient's
    /// </summary>
    [XmlAttribute("To", DataType="string")]
    public string To
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.ToAddress];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.ToAddress]=value;
        }//set
    }
    /// <summary>
    /// E-mail sender's
    /// </summary>
    [XmlAttribute("From", DataType="string")]
    public string From
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.FromAddress]; 
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.FromAddress]=value; 
        }//set
    }
    /// <summary>
    /// E-mail subject.
    /// </summary>
    [XmlAttribute("Subject", DataType="string")]
    public string Subject
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.Subject];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.Subject]=value; 
        }//set
    }
    /// <summary>
    /// Agent name.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("AgentName", Type=typeof(string))]
    public string AgentName
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.AgentName]; 
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.AgentName]=value; 
        }//set
    }
    /// <summary>
    /// Agent IP address.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("AgentIp", Type=typeof(string))]
    public string AgentIp
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.AgentIp]; 
        }//get
        set
        { 
            this._emailFields[(int)replaceTagIndexes.AgentIp]=value; 
        }//set
    }
    /// <summary>
    /// Virus name detected.
    /// </summary>
    [XmlAttribute("ThreatName", DataType="string")]
    public string ThreatName
    {
        get
        {
            return this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ThreatName];
        }//get
        set
        {
            this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ThreatName] = value;
        }//set
    }
    /// <summary>
    /// Virus category name.
    /// </summary>
    [XmlAttribute("Category", DataType="string")]
    public string Category
    {
        get
        {
            return this._emailThreatFields[(int)replaceThreatHeadTagIndexes.Category];      
        }//get
        set
        {
            this._emailThreatFields[(int)replaceThreatHeadTagIndexes.Category] = value;
        }//set
    }
    /// <summary>
    /// Threat severity.
    /// </summary>
    [XmlAttribute("ThreatSeverity", DataType="string")]
    public string ThreatSeverity
    {
        get
        {
            return this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ThreatSeverity];
        }//get
        set
        {
            this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ThreatSeverity] = value;
        }//set
    }
    /// <summary>
    /// Virus trace detail.
    /// </summary>
    [XmlAttribute("TraceDetail", DataType="string")]
    public string TraceDetail
    {
        get
        {
            return this._emailTraceFields[(int)replaceThreatDetailTagIndexes.TraceDetail];
        }//get
        set
        {
            this._emailTraceFields[(int)replaceThreatDetailTagIndexes.TraceDetail] = value;
        }//set
    }
    /// <summary>
    /// Action performed on the threat.
    /// </summary>
    [XmlAttribute("ActionPerformed", DataType="string")]
    public string ActionPerformed
    {
        get
        {
            return this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ActionPerformed];
        }//get
        set
        {
            this._emailThreatFields[(int)replaceThreatHeadTagIndexes.ActionPerformed] = value;
        }//set
    }
    /// <summary>
    /// Emal body is <b>true</b> if HTML formatted.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("IsHtmlBody", Type=typeof(bool))]
    public bool IsHtmlBody { get; set; }
            
    /// <summary>
    /// Email body.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("Body", Type=typeof(string))]
    public string Body
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.BodyText]; 
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.BodyText]=value; 
        }//set
    }
    /// <summary>
    /// Agent's policy name.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("PolicyName", Type=typeof(string))]
    public string PolicyName
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.PolicyName];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.PolicyName]=value;
        }//set
    }
    /// <summary>
    /// Logged in user name.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("UserName", Type=typeof(string))]
    public string UserName
    {
        get
        {
            return this._emailFields[(int)replaceTagIndexes.UserName];
        }//get
        set
        {
            this._emailFields[(int)replaceTagIndexes.UserName] = value;
        }//set
    }

    private string _templatePath = string.Empty;

    /// <summary>
    /// Template path.
    /// Publuicly accessible EmailXmlData property.
    /// </summary>
    [XmlElement("TemplatePath", Type=typeof(string))]
    public string TemplatePath
    {
        get
        {
            return _templatePath;
        }//get
        set
        {
            _templatePath = value;
        }//set
    }
    
    /// <summary>
    /// Email message TAGs.
    /// Payload data are in the same order.
    /// </summary>
    private string[] _emailReplaceTags = {"%SOFTWAREVERSION%", "%THREATDBVERSION%",
                                    "%TOADDRESS%", "%FROMADDRESS%", "%SUBJECT%",
                                    "%BODYTEXT%","%DATETIME%", "%AGENTNAME%",
                                    "%AGENTIP%", "%POLICYNAME%", "%USERNAME%"};
    /// <summary>
    /// Email message variable fields.
    /// Says payload data.
    /// </summary>
    private string[] _emailFields;

    /// <summary>
    /// Only the header, threat and trace templates are filled, and only by the constructor that
    /// takes a template path. Otherwise they stay empty and formatting returns empty text.
    /// </summary>
    private string _emailTemplate       = string.Empty;
    private string _emailHeaderTemplate = string.Empty;

    /// <summary>
    /// Threat message TAGs.
    /// Says payload data trace details.
    /// </summary>        

    private string[] _emailThreatReplaceTags = { "%THREATNAME%", "%CATEGORY%", "%THREATSEVERITY%", "%ACTIONPERFORMED%" };
    /// <summary>
    /// Threat message variable fields.
    /// Says payload data header detail.
    /// </summary>        
    private string[] _emailThreatFields;
    private string _emailThreatTemplate = string.Empty;

    private string[] _emailTraceReplaceTags = { "%TRACEDETAIL%" };
    /// <summary>
    /// Threat message variable fields.
    /// Says payload data header detail.
    /// </summary>        
    private string[] _emailTraceFields;
    private string _emailTraceTemplate = string.Empty;

    private string ReadEmailHeaderTemplate(string templatePath, string installedLanguage)
    {
        string strEmailHeaderTemplate = "";

        string languageSuffix = "_" + installedLanguage + ".txt";

        // The path is joined with a backslash, so templatePath should not end with one. The
        // template text is read with the reader's default encoding detection.
        using (System.IO.FileStream fInStream = System.IO.File.OpenRead(templatePath + "\\Cse20EmailHeaderTemplate" + languageSuffix))
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fInStream))
            {
                strEmailHeaderTemplate = sr.ReadToEnd();
                sr.Close();
                return strEmailHeaderTemplate;
            }
        }
    }//ReadEmailHeaderTemplate()

    private string ReadThreatTemplate(string templatePath, string installedLanguage)
    {
        string strThreatTemplate = "";

        string languageSuffix = "_" + installedLanguage + ".txt";

        using (System.IO.FileStream fInStream = System.IO.File.OpenRead(templatePath + "\\Cse20ThreatTemplate" + languageSuffix))
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fInStream))
            {
                strThreatTemplate = sr.ReadToEnd();
                sr.Close();
                return strThreatTemplate;
            }
        }
    }//ReadThreatTemplate()

    private string ReadTraceTemplate(string templatePath, string installedLanguage)
    {
        string strTraceTemplate = "";

        string languageSuffix = "_" + installedLanguage + ".txt";

        using (System.IO.FileStream fInStream = System.IO.File.OpenRead(templatePath + "\\Cse20TraceTemplate" + languageSuffix))
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fInStream))
            {
                strTraceTemplate = sr.ReadToEnd();
                sr.Close();
                return strTraceTemplate;
            }
        }
    }//ReadTraceTemplate()

    /// <summary>
    /// Replaces each tag with the value at the same index. Adding a tag requires adding its enum
    /// index and property in the same position.
    /// </summary>
    public string GetFormattedEmailHeader()
    {
        string strFormattedMessage = this._emailHeaderTemplate;

        for (int i = 0; i < this._emailReplaceTags.Length; 
        strFormattedMessage = Utility.SubstPattern(strFormattedMessage,_emailReplaceTags[i], this._emailFields[i]),
        ++i);

        return strFormattedMessage;
    }//GetFormattedEmailHeader

    /// <summary>
    /// Fills the threat template from _emailThreatFields. Tags whose values were never set stay in
    /// the text as-is.
    /// </summary>
    public string GetFormattedThreat()
    {
        string strFormattedMessage = this._emailThreatTemplate;

        for (int i = 0; i < this._emailThreatReplaceTags.Length;
        strFormattedMessage = Utility.SubstPattern(strFormattedMessage, _emailThreatReplaceTags[i], this._emailThreatFields[i]),
	    ++i);

        return strFormattedMessage;
    }//GetFormattedThreat()

	    /// <summary>
	    /// Fills the trace template. There is only one tag here, TraceDetail.
	    /// </summary>
	    public string GetFormattedTrace()
    {
        string strFormattedMessage = this._emailTraceTemplate;

        for (int i = 0; i < this._emailTraceReplaceTags.Length;
        strFormattedMessage = Utility.SubstPattern(strFormattedMessage, _emailTraceReplaceTags[i], this._emailTraceFields[i]),
	    ++i);

        return strFormattedMessage;
    }//GetFormattedTrace()

    }//End of class EmailXmlData
}//End of namespace Enterprise.Arsenal
