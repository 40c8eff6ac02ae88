/*
 * Shared base for the data model items. Each instance gets its own PDSConversion object, which
 * subclasses use for value conversions. It also provides helpers that turn text into UTF-8 bytes
 * and back, which the XML writers use to read their output stream.
 */
using System;
using System.Text;
using EVRINO.PSLinker2003.PDSConversionHelper;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// Summary description for ModelBase.
	/// </summary>
	public class ModelBase
	{
		#region variables

		/// <summary>
		/// PDS Conversion object includes all conversion methods
		/// </summary>
		private PDSConversionHelper.PDSConversion moPDSConversion = null;

		#endregion

		public ModelBase()
		{
			// Runs before any derived constructor body, so PDSConversionService is already set
			// when a subclass starts using it.
			moPDSConversion = new PDSConversionHelper.PDSConversion();
		}

		~ModelBase()
		{
			moPDSConversion = null;
		}

		#region public properties

		/// <summary>
		/// Readonly property. Returns the PDSConversionHelper to perform all PDS relate conversions.
		/// </summary>
		public PDSConversionHelper.PDSConversion PDSConversionService
		{
			get
			{
				return moPDSConversion;
			}
		}

		#endregion

		#region public functions

		/// <summary>
		///   Convert a UTF-8 byte array to a string object.
		/// </summary>
		/// <param name="characters">UTF-8 bytes to be parsed</param>
		/// <returns>.NET string representation of bytes</returns>
		public string UTF8ByteArrayToString(Byte[] characters)
		{
			// The decoder does not strip a leading byte order mark; a buffer that starts with one
			// yields a string whose first character is U+FEFF.
			UTF8Encoding encoding = new UTF8Encoding();
			string strReturned = encoding.GetString(characters);
			return strReturned;
		}

		/// <summary>
		///   Convert a string object to a UTF-8 byte array.
		/// </summary>
		/// <param name="pXmlString">a string object</param>
		/// <returns>UTF-8 byte array</returns>
		public Byte[] StringToUTF8ByteArray(string pXmlString)
		{
			UTF8Encoding encoding = new UTF8Encoding();
			// GetBytes adds no byte order mark, so the result holds only the encoded characters.
			Byte[] byteArray = encoding.GetBytes(pXmlString);
			return byteArray;
		}

		#endregion

	}
}
