namespace Enterprise.Arsenal.Email
{
    /// <summary>
    /// Class defining email data structure.
    /// </summary>
    public class EmailData
    {
        /// <summary>
        /// Gets or sets the kind of the email.
        /// </summary>
        /// <value>The kind.</value>
        public string Kind { get; set; }
        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public string Subject { get; set; }
        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>The body.</value>
        public string Body { get; set; }
    }
}
