using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Enterprise.Arsenal.Xml
{
	/// <summary>
	/// Raised when a document does not satisfy its schema; the message lists every problem found.
	/// </summary>
	[Serializable]
	public class XmlValidatorException : Exception
	{
		public XmlValidatorException(string message)
			: base(message)
		{
		}

		public XmlValidatorException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Validates an XML document against an XML schema document.
	/// </summary>
	public class XmlValidator
	{
		/// <summary>
		/// Throws XmlValidatorException listing each error when the document is not valid.
		/// </summary>
		public void Validate(XmlDocument document, XmlDocument schemaDocument)
		{
			StringBuilder errors = new StringBuilder();
			XmlSchemaSet schemas = new XmlSchemaSet();
			try
			{
				using (XmlReader schemaReader = new XmlNodeReader(schemaDocument))
				{
					schemas.Add(null, schemaReader);
				}
			}
			catch (XmlSchemaException e)
			{
				throw new XmlValidatorException(string.Format(StringResources.RES_XmlValidatorException, e.Message), e);
			}

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			settings.Schemas = schemas;
			settings.ValidationEventHandler += (sender, e) =>
			{
				errors.AppendLine(string.Format(StringResources.RES_XmlValidatorNodeError, e.Severity, e.Message));
			};

			try
			{
				using (XmlReader reader = XmlReader.Create(new StringReader(document.OuterXml), settings))
				{
					while (reader.Read())
					{
					}
				}
			}
			catch (XmlException e)
			{
				errors.AppendLine(string.Format(StringResources.RES_XmlValidatorError, e.Message));
			}

			if (errors.Length > 0)
			{
				throw new XmlValidatorException(errors.ToString());
			}
		}
	}
}
