using System;
using System.IO;
using System.Collections;
using Enterprise;
using Enterprise.Logging;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// This class encapsulates a set of utilities that deal with MSTs (Microsoft Transforms).
	/// </summary>
	public class MstUtility
	{

		/// <summary>
		/// Parameters for MST generation.
		/// </summary>
		private MstParameters mstParameters;

		/// <summary>
		/// Cannonical constructor. Data members are initialized to reasonable
		/// default values.
		/// </summary>
		public MstUtility()
		{
			mstParameters = new MstParameters();
		}

		/// <summary>
		/// Constructs the MstUtility with the given parameters.
		/// </summary>
		public MstUtility(MstParameters mstParameters)
		{
			this.mstParameters = mstParameters;
		}

		/// <summary>
		/// Parameters used for MST generation.
		/// </summary>
		public MstParameters Parameters
		{
			get
			{ 
				return mstParameters; 
			}
		}

		/// <summary>
		/// ErrorInfo for the most recent operation throwing an exception.
		/// </summary>
		private static Exception lastException = null;
		public static Exception LastException
		{
			get
			{ 
				return lastException; 
			}
		}

		/// <summary>
		/// Returns the folder part of a full path (everything before the last backslash).
		/// </summary>
		public static string PathOnly(string fullPath)
		{
			int lastSlash = fullPath.LastIndexOf('\\');
			// A path without a backslash gives LastIndexOf -1, and Substring then throws
			// ArgumentOutOfRangeException.
			return fullPath.Substring(0, lastSlash);
		}


		/// <summary>
		/// Transform an MSI (adjusting properties as specified) and write a MST file.
		/// </summary>
		/// <param name="refMsiPathname">Full path to the MSI file used as the reference.</param>
		/// <param name="outputPathname">Full path to the output MST filename.</param>
		/// <param name="keepIntermediate">Indicates whether or not the intermediate transform should be kept for debugging.</param>
		/// <returns>true if the transform succeeded; false otherwise</returns>
		public bool Transform(string refMsiPathname, string outputPathname, bool keepIntermediate)
		{
			bool okay = false;

			try
			{
				// copy the referenced MSI file (use timestamped temp name in same folder)
				string msiFileName = "TEMP" + Convert.ToString(DateTime.Now.Ticks) + ".msi";
				string msiPathname = PathOnly(refMsiPathname) + @"\" + msiFileName;

				// The && chain stops at the first false step, so a failed copy or update never
				// produces a transform and returns false.
				if (CopyMsiFile(refMsiPathname, msiPathname) &&

					// modify the properties in the agent MSI file
					UpdateMsiProperties(msiPathname, mstParameters) &&

					// generate the transform from the reference and the modified MSI
					CreateTransformFile(refMsiPathname, msiPathname, outputPathname))
				{

					// delete the temporary MSI and/or transform file(s)
					if (keepIntermediate)
					{
						okay = true;
					}
					else
					{
						// A failed delete makes the whole call return false even though the
						// transform file was written.
						okay = DeleteMsiFile(msiPathname);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, @"Error changing the properties in the Agent MSI in MstUtility::Transform().");
				lastException = ex;
				// throw ex resets the stack trace to this frame; the original trace survives only
				// in the log entry above.
				throw ex;
			}

			return okay;
		}

		// Renames a file by copying the input to the output, updating the MSI properties while doing the copy,
		// and the deleting the input file.  This is useful in the Binary field trick because we can rename the
		// customized MSI to LandetroAgent.MSI without needing to do an extra MSI file copy. 
		public void CreateTransformedMsi(string refMsiPathname, string outputPathName)
		{
			try
			{
				// copy the referenced MSI file to the final file name
				string msiFileName = string.Format(@"TEMP{0}", Convert.ToString(DateTime.Now.Ticks));
				// The .msi and .mst temp names share one tick-based stem, so the .mst path is
				// derivable without tracking it separately.
				string msiTempFilePath = string.Format(@"{0}\{1}.msi", PathOnly(refMsiPathname), msiFileName);
				string mstTempFilePath = string.Format(@"{0}\{1}.mst", PathOnly(refMsiPathname), msiFileName);

				if (CopyMsiFile(refMsiPathname, msiTempFilePath) &&

                    // modify the properties in the agent MSI file
					UpdateMsiProperties(msiTempFilePath, mstParameters))
				{
					// delete up the temporary MST file
					DeleteMsiFile(mstTempFilePath);

					// move the modified temp MSI to the final file name
					CopyMsiFile(msiTempFilePath, outputPathName);

					// delete the temp MSI
					DeleteMsiFile(msiTempFilePath);
                }
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, @"Error changing the properties in the Agent MSI in MstUtility::CreateTransformedMsi()");
				lastException = ex;
				throw ex;
			}
		}

		/// <summary>
		/// Updates properties in an MSI file via an MSI database table update.
		/// </summary>
		/// <param name="msiPath">Full path to the Agent MSI file.</param>
		/// <param name="propertyNamesAndValues">Property names and values to write.</param>
		public static bool UpdateMsiProperties(string msiPath, MstParameters propertyNamesAndValues)
		{
			bool okay = false;
			IntPtr hMsiDb = IntPtr.Zero;
			IntPtr hView = IntPtr.Zero;
			IntPtr hRecord = IntPtr.Zero;

			string sql = "";

			try
			{
				// get the handle to MSI database
				MsiError result = MsiInterop.MsiOpenDatabase(msiPath, MsiDbPersistMode.Direct, out hMsiDb);

				if (result == MsiError.NoError)
				{
					// update each property in param list
					foreach (DictionaryEntry entry in propertyNamesAndValues)
					{
						// add the key only if it doesn't exist
						sql = "INSERT INTO Property (Property, Value) VALUES (?, ?)";
						// Each record and view is closed within the loop iteration, so handles do
						// not accumulate across many parameters.
						hRecord = MsiInterop.MsiCreateRecord(2);
						MsiInterop.MsiRecordSetString(hRecord, 1, (string) entry.Key);
						MsiInterop.MsiRecordSetString(hRecord, 2, (string) entry.Value);
						result = MsiInterop.MsiDatabaseOpenView(hMsiDb, sql, out hView);
						if (result == MsiError.NoError)
						{
							result = MsiInterop.MsiViewExecute(hView, hRecord);
							MsiInterop.MsiCloseHandle(hView);
						}
						MsiInterop.MsiCloseHandle(hRecord);
						// this always should be an update command
						sql = "UPDATE Property SET Value = ? WHERE Property = ?";
						hRecord = MsiInterop.MsiCreateRecord(2);
						// Parameter order is reversed from the INSERT: Value binds to the first ?
						// and the key to the WHERE clause.
						MsiInterop.MsiRecordSetString(hRecord, 1, (string) entry.Value);
						MsiInterop.MsiRecordSetString(hRecord, 2, (string) entry.Key);
						result = MsiInterop.MsiDatabaseOpenView(hMsiDb, sql, out hView);
						if (result == MsiError.NoError)
						{
							result = MsiInterop.MsiViewExecute(hView, hRecord);
							MsiInterop.MsiCloseHandle(hView);
						}
						MsiInterop.MsiCloseHandle(hRecord);
					}

					// commit the changes to the MSI table
					result = MsiInterop.MsiDatabaseCommit(hMsiDb);
					if (result == MsiError.NoError)
					{
						okay = true;
					}
					// close db handle
					MsiInterop.MsiCloseHandle(hMsiDb);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, @"Utility.UpdateMsiProperties: Error changing properties in {0}", msiPath);
				// When the open fails the method returns false with no exception; only thrown
				// errors are logged here.
				throw ex;
			}
			return okay;
		}

		/// <summary>
		/// Copy the source MSI file to the specified destination.
		/// </summary>
		/// <param name="srcPathname">Full path to the source MSI file.</param>
		/// <param name="dstPathname">Full path to the destination MSI file.</param>
		/// <returns>true if the operation succeeded; false otherwise.</returns>
		private bool CopyMsiFile(string srcPathname, string dstPathname)
		{
			bool okay = false;

			try
			{
				// The overwrite flag means a leftover file with the same name is replaced rather
				// than causing a failure.
				File.Copy(srcPathname, dstPathname, true);
				okay = true;
			}
			catch (Exception ex)
			{
				lastException = ex;
				throw ex;
			}

			return okay;
		}

		/// <summary>
		/// Delete the specified MSI file.
		/// </summary>
		/// <param name="msiPathname">Full path to the source MSI file.</param>
		/// <returns>true if the operation succeeded; false otherwise.</returns>
		private bool DeleteMsiFile(string msiPathname)
		{
			bool okay = false;

			try
			{
				File.Delete(msiPathname);
				okay = true;
			}
			catch (Exception ex)
			{
				// Delete failures are recorded but swallowed, so callers see only a false return.
				lastException = ex;
			}

			return okay;
		}

		public static Version MSIGetVersion(string pathToMSI, string msiFilename)
		{
			IntPtr hview = IntPtr.Zero;
			IntPtr hrecord = IntPtr.Zero;
			IntPtr hdatabase = IntPtr.Zero;
			IntPtr exec = IntPtr.Zero;
			MsiError msiError;
			uint length = 0;
			string value = "";

			string strMSIFilePath = pathToMSI + "\\" + msiFilename;
			Version rtn = new Version(1, 0, 0, 0);

			try
			{
				if (!File.Exists(strMSIFilePath))
				{
					return rtn;
				}

				msiError = MsiInterop.MsiOpenDatabase( strMSIFilePath, MsiDbPersistMode.ReadOnly, out hdatabase);
				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}

				string sql = @"SELECT Value from Property WHERE Property = 'ProductVersion'";
				msiError = MsiInterop.MsiDatabaseOpenView( hdatabase, sql, out hview);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath ));
				}

				msiError = MsiInterop.MsiViewExecute( hview, exec);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath ));
				}

				msiError = MsiInterop.MsiViewFetch( hview, ref hrecord);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}

				// first query is just ask for the length
				msiError = MsiInterop.MsiRecordGetString(hrecord, 1, "", ref length);

				// the provided value should be MoreData
				if (msiError != MsiError.MoreData)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}

				length++; // 'length' does not contain the attached 0.				
				// resize string to correct size
				value = value.PadRight((int) length, 'x');

				msiError = MsiInterop.MsiRecordGetString(hrecord, 1, value, ref length);
				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath ));
				}
				
				// remove 'x' padding
				value =  value.Substring(0, value.Length - 1);
				// remove all trailing spaces
				value = value.Trim();
				// Version(string) throws on a value that is not two to four numeric parts; the
				// catch logs it and rethrows.
				rtn = new Version(value);
				Logger.Instance.Trace(@"MSI Version for file {0} is {1}", strMSIFilePath, rtn.ToString());
			}
			catch (Exception err)
			{
				Logger.Instance.Error(err, @"Failed to get MSI version from file. Path: {0} File: {1}", pathToMSI, msiFilename);				
				throw;
			}
			finally
			{
				// Closes every MSI handle in the process, not just the ones opened here.
				MsiInterop.MsiCloseAllHandles();
			}

			return rtn;
		}

		public static int MSIGetProductCode(string strMSIFilePath)
		{
			IntPtr hdatabase = IntPtr.Zero;
			IntPtr exec = IntPtr.Zero;
			IntPtr hview = IntPtr.Zero;
			IntPtr hrecord = IntPtr.Zero;
				
			try
			{
				if (!File.Exists(strMSIFilePath))
				{
					// A missing file returns 0 rather than throwing, so 0 is ambiguous with a
					// stored value of 0.
					return 0;
				}

				MsiError msiError = MsiInterop.MsiOpenDatabase( strMSIFilePath, MsiDbPersistMode.ReadOnly, out hdatabase);
			
				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}

				string sql = @"SELECT Value from Property WHERE Property = 'ENTERPRISEPRODUCTCODE'";
				msiError = MsiInterop.MsiDatabaseOpenView( hdatabase, sql, out hview);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}
			
				msiError = MsiInterop.MsiViewExecute( hview, exec);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}

				 msiError = MsiInterop.MsiViewFetch( hview, ref hrecord);

				if (msiError != MsiError.NoError)
				{
					throw new Exception(string.Format(StringResources.RES_MstUtilMsiError, msiError.ToString(), strMSIFilePath));
				}
					
				// The value is read as an integer; a non-numeric ENTERPRISEPRODUCTCODE is not
				// parsed as a string.
				return MsiInterop.MsiRecordGetInteger(hrecord, 1);

			}
			catch (Exception err)
			{
				Logger.Instance.Error(err, @"Failed to get ProductCode from MSI. FilePath: {0}", strMSIFilePath);
				throw;
			}
			finally
			{
				MsiInterop.MsiCloseAllHandles();
			}
		}

		/// <summary>
		/// Create a transform file from the source and destination MSI database
		/// tables.
		/// </summary>
		/// <param name="srcPathname">Full path to the source MSI file.</param>
		/// <param name="dstPathname">Full path to the destination MSI file.</param>
		/// <param name="mstPathname">Full path to the output MSI file.</param>
		/// <returns>true if the operation succeeded; false otherwise.</returns>
		private bool CreateTransformFile(string srcPathname, string dstPathname, 
			string mstPathname)
		{
			bool okay = false;
			IntPtr hSrcDb = IntPtr.Zero;
			IntPtr hDstDb = IntPtr.Zero;

			try
			{
				// get the handle to source MSI database
				MsiError result = MsiInterop.MsiOpenDatabase(srcPathname, 
					MsiDbPersistMode.Direct, out hSrcDb);
				if (result == MsiError.NoError)
				{
					// get the handle to destination MSI database
					result = MsiInterop.MsiOpenDatabase(dstPathname,
						MsiDbPersistMode.Direct, out hDstDb);
					if (result == MsiError.NoError)
					{
						// generate a transform file
						result = MsiInterop.MsiDatabaseGenerateTransform(hDstDb, 
							hSrcDb, mstPathname, 0, 0);
						if (result == MsiError.NoError)
						{
							// create summary info for the transform file
							result = MsiInterop.MsiCreateTransformSummaryInfo(hSrcDb,
								hDstDb, mstPathname, 
								MsiTransformError.None, 
								MsiValidationFlag.Product);
							if (result == MsiError.NoError)
							{
								// finished!
								okay = true;
							}
						}

						// close destination MSI db
						MsiInterop.MsiCloseHandle(hDstDb);
					}

					// close source MSI db
					MsiInterop.MsiCloseHandle(hSrcDb);
				}
			}
			catch (Exception ex)
			{
				// Errors here are recorded but not rethrown, so Transform sees only a false
				// return.
				lastException = ex;
			}

			return okay;
		}

		/// <summary>
		/// Input is one space-separated line of NAME=value pairs; a quoted value that contains
		/// spaces is split apart and parsed wrongly.
		/// </summary>
		public static MstUtility Import(System.IO.Stream inputStream)
		{
			MstUtility util = new MstUtility();
			string[] arr = null;
			try
			{
				// convert stream to a string, split on spaces
				System.IO.StreamReader reader = new System.IO.StreamReader(inputStream);
				string params_str = reader.ReadToEnd();
				reader.Close();
				arr = params_str.Split(' ');

				foreach (string arg in arr)
				{
					// StartsWith matches prefixes, so any argument beginning with a known name is
					// treated as that parameter.
					if (arg.StartsWith( MstParameters.PGUID))
					{
						string[] temp = arg.Split('=');
						// An argument without '=' leaves temp[1] out of range; the catch turns
						// that into a null result.
						util.Parameters[MstParameters.PGUID] = temp[1].Trim('"');
					}
					else if (arg.StartsWith( MstParameters.POLICYSVCNAME ))
					{
						string[] temp = arg.Split('=');
						util.Parameters[MstParameters.POLICYSVCNAME] = temp[1].Trim('"');
					}
					else if (arg.StartsWith( MstParameters.POLICYSVCPORT ))
					{
						string[] temp = arg.Split('=');
						util.Parameters[MstParameters.POLICYSVCPORT] = temp[1];
					}
					else if (arg.StartsWith( MstParameters.MAGICNUMBER ))
					{
						string[] temp = arg.Split('=');
						// The trailing "==" is restored here because splitting on '=' cuts it off
						// the value.
						util.Parameters[MstParameters.MAGICNUMBER] = temp[1].Trim('"') + "==";
					}
				}
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, @"Failed to import parameters from MST.");
				util = null;
			}

			return util;
		}

		/// <summary>
		/// Use the source Agent MSI to update the destination MSI's Binary table to contain the source Agent MSI
		/// as its only entry, LandetroAgent.msi.
		/// </summary>
		public static bool EmbedAgentMsi(string destinationMsiFilePath, string agentMsiFilePath)
		{
			IntPtr hDatabase = IntPtr.Zero;
			IntPtr hView = IntPtr.Zero;
			IntPtr hFetchedRecord = IntPtr.Zero;
			IntPtr hNewRecord = IntPtr.Zero;
			MsiError err = MsiError.NoError;

			try
			{
				// Every failure throws a bare exception; err keeps the last MSI code, and the
				// catch logs it.
				err = MsiInterop.MsiOpenDatabase(destinationMsiFilePath, MsiDbPersistMode.Direct, out hDatabase);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				
				string queryStr = "SELECT Name, Data FROM Binary";
				err = MsiInterop.MsiDatabaseOpenView(hDatabase, queryStr, out hView);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				err = MsiInterop.MsiViewExecute(hView, hFetchedRecord);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				// The fetch succeeds only when the Binary table already has a row; an empty table
				// fails the embed.
				err = MsiInterop.MsiViewFetch(hView, ref hFetchedRecord);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				hNewRecord = MsiInterop.MsiCreateRecord(2);

				if (hNewRecord == IntPtr.Zero)
				{
					throw new Exception();
				}

				err = MsiInterop.MsiRecordSetString(hNewRecord, 1, "LandetroAgent.msi");
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				// The file contents are streamed into the Data column from disk, so the agent MSI
				// must exist and be readable.
				err = MsiInterop.MsiRecordSetStream(hNewRecord, 2, agentMsiFilePath);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				// Insert fails if a row named LandetroAgent.msi already exists.
				err = MsiInterop.MsiViewModify(hView, MsiModify.Insert, hNewRecord);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				err = MsiInterop.MsiDatabaseCommit(hDatabase);
				if (err != MsiError.NoError)
				{
					throw new Exception();
				}

				return true;
			}
			catch
			{
				Logger.Instance.Error("Failed to embed Agent MSI into Binary table. Error: {0} Source: {1} Destination {2}", err, agentMsiFilePath, destinationMsiFilePath);
				return false;
			}
			finally
			{
				// Each close is guarded separately so one failed close does not skip the rest.
				if (hDatabase != System.IntPtr.Zero)
				{
					try
					{
						MsiInterop.MsiCloseHandle(hDatabase);
					}
					catch{}
				}
				if (hView != System.IntPtr.Zero)
				{
					try
					{
						MsiInterop.MsiCloseHandle(hView);
					}
					catch{}
				}
				if (hFetchedRecord != System.IntPtr.Zero)
				{
					try
					{
						MsiInterop.MsiCloseHandle(hFetchedRecord);
					}
					catch{}
				}
				if (hNewRecord != System.IntPtr.Zero)
				{
					try
					{
						MsiInterop.MsiCloseHandle(hNewRecord);
					}
					catch{}
				}
			}
		}
	}
}
