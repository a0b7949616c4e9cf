/*
 * Lets the user choose between the built-in SQLite database and a Microsoft SQL Server database
 * for the site reached through a SiteAccessLayerClient, and edits the connection data of that
 * client's VssConfig. On load the form copies the stored connection fields into its controls.
 * Every edit event funnels into EnableControls, which shows the SQL Server fields only for that
 * choice. It also keeps OK disabled while SQL Server settings differ from the stored ones, until a
 * connection test or database creation succeeds. On OK, changed settings are written into the
 * config; a change of database type on the local host runs an external migration utility and saves
 * only if it exits with 0, while same-type changes are saved directly.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net;

using DevExpress.XtraEditors;

using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal;
using Enterprise.Logging;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class DatabaseSelector : XtraForm
    {
        #region Members

        /// <summary>
        /// Client used to read, test and save the site's configuration; supplied by the caller.
        /// </summary>
        private SiteAccessLayerClient _salc;
        /// <summary>
        /// Config object returned by the client at construction; IsDirty compares against it and
        /// btnOk_Click writes the user's values into it.
        /// </summary>
        private VssConfig _currentVssConfig;

        #endregion


        #region Constructor

        public DatabaseSelector( SiteAccessLayerClient salc )
        {
            this._salc = salc;

            // Assigned before InitializeComponent wires the event handlers, which reach this field
            // through EnableControls and IsDirty.
            _currentVssConfig = salc.VssConfig;

            InitializeComponent();
        }
        #endregion

        #region Form events

        private void btnOk_Click( object sender, EventArgs e )
        {
            // When the controls still match the stored config nothing is written or saved, but the
            // dialog still closes with OK.
            if( IsDirty() )
            {
                // Save the old VSS Config.
                string oldDbDataSource = _currentVssConfig.DBConnectionData.DataSource;
                string oldInitialCatalog = _currentVssConfig.DBConnectionData.InitialCatalog;
                bool oldIntegratedSecurity = _currentVssConfig.DBConnectionData.IsIntegratedSecurity;
                string oldUserId = _currentVssConfig.DBConnectionData.UserID;
                string oldPassword = _currentVssConfig.DBConnectionData.Password;
                DatabaseTypeEnum oldDbTypeId = (DatabaseTypeEnum)_currentVssConfig.DBConnectionData.DBTypeID;

                // The form's values go into the config before the migration check so the utility
                // receives the new settings. Authentication index 0 means integrated security,
                // matching the order items are added in DatabaseSelector_Load.
                _currentVssConfig.DBConnectionData.DBTypeID = rbUseBuiltInDatabase.Checked ? (int)DatabaseTypeEnum.SQLite : (int)DatabaseTypeEnum.MsSqlServer;
                // Stores the server name with a trailing \MSSQLSERVER instance stripped, the same
                // form IsDirty compares against.
                _currentVssConfig.DBConnectionData.DataSource = CleanMSSqlServerFromInitialInstance( );
                _currentVssConfig.DBConnectionData.InitialCatalog = txtDatabase.Text;
                _currentVssConfig.DBConnectionData.IsIntegratedSecurity = cboAuthenticationType.SelectedIndex == 0;
                _currentVssConfig.DBConnectionData.UserID = txtUserID.Text;
                _currentVssConfig.DBConnectionData.PasswordClearText = txtPassword.Text;

                try
                {
                    // Migration is attempted only when the database type changes, for example from
                    // SQLite to MsSqlServer; same-type edits take the plain save in the else
                    // branch.
                    if( (int)oldDbTypeId != _currentVssConfig.DBConnectionData.DBTypeID )
                    {
                        // Runs the utility only when the site's service name equals this machine's
                        // fully qualified DNS name. A failure of this DNS lookup is caught by the
                        // outermost handler.
                        if( _currentVssConfig.ServiceFQN == Dns.GetHostEntry( Dns.GetHostName( ) ).HostName )
                        {
                            string dbMigrationUtilityFilePath = string.Empty;

                            // We need to launch the Database Migration Utility
                            try
                            {
                                DBConnectionXmlData connectionInfo = _currentVssConfig.DBConnectionData;

                                dbMigrationUtilityFilePath = System.IO.Path.Combine( Utility.GetInstallPath( ), "DatabaseMigrationUtility.exe" );
                                // Arguments are positional: type id, data source, catalog,
                                // integrated-security flag as True or False, user id and the
                                // stored Password value. The string arguments pass through
                                // QuoteArgument so empty values and embedded spaces keep their
                                // positions.
                                Process usProcess = System.Diagnostics.Process.Start( dbMigrationUtilityFilePath,
                                    connectionInfo.DBTypeID + " " +
                                    QuoteArgument( connectionInfo.DataSource ) + " " +
                                    QuoteArgument( connectionInfo.InitialCatalog ) + " " +
                                    connectionInfo.IsIntegratedSecurity + " " +
                                    QuoteArgument( connectionInfo.UserID ) + " " +
                                    QuoteArgument( connectionInfo.Password ) );
                                // Blocks the UI thread until the utility ends so its exit code can
                                // decide between reverting and saving.
                                usProcess.WaitForExit( );

                                if( usProcess.ExitCode != 0 ) // AKA The Database migration failed
                                {
                                    // Revert the changes.
                                    _currentVssConfig.DBConnectionData.DBTypeID = (int)oldDbTypeId;
                                    _currentVssConfig.DBConnectionData.DataSource = oldDbDataSource;
                                    _currentVssConfig.DBConnectionData.InitialCatalog = oldInitialCatalog;
                                    _currentVssConfig.DBConnectionData.IsIntegratedSecurity = oldIntegratedSecurity;
                                    _currentVssConfig.DBConnectionData.UserID = oldUserId;
                                    _currentVssConfig.DBConnectionData.Password = oldPassword;
                                }
                                else
                                {
                                    try
                                    {
                                        // Set to 1 in the same step as the save; threat definition
                                        // updates are checked only after SaveConfig returns
                                        // without throwing.
                                        _currentVssConfig.LastLookupVersionApplied = 1;
                                        _salc.SaveConfig( _currentVssConfig );
                                        _salc.CheckForThreatDefUpdates( );
                                    }
                                    catch( Exception ex )
                                    {
                                        Logger.Instance.Error( ex, "Could not save the VSS config from the database selector." );
                                    }
                                }
                            }
                            catch( Exception ex )
                            {
                                // The logged path is still empty if the failure happened before
                                // Path.Combine completed.
                                Logger.Instance.Error( ex, "Failed to launch DatabaseMigrationUtility. FilePath: {0}", dbMigrationUtilityFilePath );
                            }
                        }

                    }
                    else
                    {
                        // The DB type has not changed, so we can simply save the config.
                        try
                        {
                            _salc.SaveConfig( _currentVssConfig );
                        }
                        catch( Exception ex )
                        {
                            Logger.Instance.Error( ex, "Could not save the VSS config after edit DB settings." );
                        }
                    }
                }
                catch( Exception ex )
                {
                    Logger.Instance.Error( ex, "Failed to check if target site is local VSS." );
                }
            }

            // Reached on every path, including failures that were only logged.
            DialogResult = DialogResult.OK;
        }

        private void EnableControls( )
        {
            // Every SQL Server field, label and the Test button follow this single flag.
            bool useMSSQLServer = rbUseMSSQLServer.Checked;

            txtServer.Visible = useMSSQLServer;
            txtDatabase.Visible = useMSSQLServer;
            txtPassword.Visible = useMSSQLServer;
            txtUserID.Visible = useMSSQLServer;
            cboAuthenticationType.Visible = useMSSQLServer;

            // Controls to be hidden when using the built-in DB
            lblDatabase.Visible = useMSSQLServer;         
            lblServer.Visible = useMSSQLServer;           
            lblUserID.Visible = useMSSQLServer;           
            lblPassword.Visible = useMSSQLServer;

            btnTest.Visible = useMSSQLServer;

            // Example: with SQL Server selected, editing the server text makes IsDirty true and
            // disables OK until btnTest_Click succeeds; with the built-in database selected, OK is
            // always enabled.
            btnOk.Enabled = ( rbUseBuiltInDatabase.Checked || ( rbUseMSSQLServer.Checked && !IsDirty( ) ) );

            lblAuthentication.Visible = useMSSQLServer;           
        }

        /// <summary>
        /// Check if changes has been made in the db config controls.
        /// </summary>
        /// <returns></returns>
        private bool IsDirty( )
        {
            // A mismatch between the stored integrated-security flag and the combo counts as a
            // change. A SelectedIndex of -1 satisfies neither condition.
            if( ( _currentVssConfig.DBConnectionData.IsIntegratedSecurity && cboAuthenticationType.SelectedIndex == 1 ) ||
                ( ( !_currentVssConfig.DBConnectionData.IsIntegratedSecurity && cboAuthenticationType.SelectedIndex == 0 ) ) )
            {
                return true;
            }

            // Ordinal string compares, so "HOST\MSSQLSERVER" in the box matches a stored "HOST",
            // but "host\mssqlserver" becomes "HOST" and differs from a stored "host".
            if( _currentVssConfig.DBConnectionData.DataSource != CleanMSSqlServerFromInitialInstance( ) ||
                _currentVssConfig.DBConnectionData.InitialCatalog != txtDatabase.Text ||
                _currentVssConfig.DBConnectionData.UserID != txtUserID.Text ||
                _currentVssConfig.DBConnectionData.PasswordClearText != txtPassword.Text )
            {
                return true;
            }

            // The database type is checked last, after the field compares.
            int selectedDbTypeId = rbUseBuiltInDatabase.Checked ? (int)DatabaseTypeEnum.SQLite : (int)DatabaseTypeEnum.MsSqlServer;

            return _currentVssConfig.DBConnectionData.DBTypeID != selectedDbTypeId;
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }



        /// <summary>
        /// Fills the controls from the client's current VssConfig, the same object captured as
        /// _currentVssConfig at construction.
        /// </summary>
        private void DatabaseSelector_Load( object sender, EventArgs e )
        {
            // Make the server and database name read-only if MS SQL Server is selected.
            if( _salc.VssConfig.DBConnectionData.DBTypeID == (int)DatabaseTypeEnum.SQLite )
            {
                // The two check edits share radio group 1 and only rbUseBuiltInDatabase has a
                // CheckedChanged handler. EnableControls may therefore run here before the combo
                // and text boxes are filled; the last call in this method settles the state.
                rbUseBuiltInDatabase.Checked = true;
            }
            else
            {
                rbUseMSSQLServer.Checked = true;
                ( txtServer.Properties ).ReadOnly = true;
                ( txtDatabase.Properties ).ReadOnly = true;
            }

            // Clear the authentication type combobox
            cboAuthenticationType.Properties.Items.Clear( );

            // The order fixes the index mapping used throughout: 0 is Windows authentication and 1
            // is SQL authentication.
            cboAuthenticationType.Properties.Items.Add( StringResources.DatabaseSelector_AuthType_WinAuth );
            cboAuthenticationType.Properties.Items.Add( StringResources.DatabaseSelector_AuthType_SqlAuth );

            // Each assignment raises EditValueChanged, which calls EnableControls again.
            txtServer.Text = _salc.VssConfig.DBConnectionData.DataSource;
            txtDatabase.Text = _salc.VssConfig.DBConnectionData.InitialCatalog;
            cboAuthenticationType.SelectedIndex = _salc.VssConfig.DBConnectionData.IsIntegratedSecurity ? 0 : 1;
            txtUserID.Text = _salc.VssConfig.DBConnectionData.UserID;
            txtPassword.Text = _salc.VssConfig.DBConnectionData.PasswordClearText;

            EnableControls( );
        }

        private void rbUseBuiltInDatabase_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }
        #endregion

        #region Button events

        private void btnTest_Click( object sender, EventArgs e )
        {
            // The wait cursor stays on through the test and any message boxes or creation dialog
            // shown inside this block.
            using( WaitCursorChanger wait = new WaitCursorChanger( this ) )
            {
                // Built from the current control values rather than the stored config, so unsaved
                // edits are what gets tested.
                DBConnectionXmlData connectionData = new DBConnectionXmlData( )
                {
                    DataSource = CleanMSSqlServerFromInitialInstance( ),
                    DBTypeID = rbUseBuiltInDatabase.Checked ? (int)DatabaseTypeEnum.SQLite : (int)DatabaseTypeEnum.MsSqlServer,
                    InitialCatalog = txtDatabase.Text,
                    IsIntegratedSecurity = cboAuthenticationType.SelectedIndex == 0 ? true : false,
                    PasswordClearText = txtPassword.Text,
                    UserID = txtUserID.Text,
                };

                String errorMessage = String.Empty;
                // errorMessage carries the service's explanation for non-success results and is
                // shown in the default branch.
                DBTestCreateEnum testConnectionResult = _salc.TestDatabaseConnection( connectionData, out errorMessage );

                switch( testConnectionResult )
                {
                    case DBTestCreateEnum.Test_Successful:
                        XtraMessageBox.Show( 
                            StringResources.VC_AdvancedSettings_DatabaseSelector_ConnectionSuccessful,
                            StringResources.VC_AdvancedSettings_DatabaseSelector_ConnectionTestTitle
                            );
                        
                        // Enables OK even though IsDirty may still be true; any later edit calls
                        // EnableControls and disables it again.
                        btnOk.Enabled = true;
                        break;
                    case DBTestCreateEnum.Database_Doesnt_Exist:
                        // Offers to create the missing database, naming the catalog typed in
                        // txtDatabase.
                        DialogResult result = XtraMessageBox.Show( 
                            String.Format( StringResources.VC_AdvancedSettings_DatabaseSelector_DatabaseDoesNotExistMessage, txtDatabase.Text ),
                            Utility.GetEnumDescription( testConnectionResult ),
                            MessageBoxButtons.YesNo
                            );

                        if( result == DialogResult.Yes )
                        {
                            // The creation dialog receives the same connection data that was
                            // tested, and its result replaces both the test result and the
                            // message.
                            using( DatabaseCreationDialog dcd = new DatabaseCreationDialog( ) )
                            {
                                dcd.SALC = _salc;
                                dcd.ConnectionData = connectionData;
                                dcd.ShowDialog( );
                                errorMessage = dcd.ErrorMessage;
                                testConnectionResult = dcd.TestResult;
                            }

                            // Only Create_Successful enables OK; any other creation result leaves
                            // it as it was.
                            if( testConnectionResult == DBTestCreateEnum.Create_Successful )
                            {
                                btnOk.Enabled = true;
                            }

                            // The message box is titled with the description of the final result,
                            // so it reports creation success or failure.
                            XtraMessageBox.Show( errorMessage, Utility.GetEnumDescription( testConnectionResult ), MessageBoxButtons.OK );
                        }
                        break;
                    default:
                        // Other results show the service's message followed by a pointer to the
                        // service log.
                        errorMessage = errorMessage + "\n\n" + StringResources.VC_AdvancedSettings_DatabaseSelector_SeeServiceLogMessage;
                        XtraMessageBox.Show( errorMessage, Utility.GetEnumDescription( testConnectionResult ), MessageBoxButtons.OK );
                        break;
                }
            }
        }
        #endregion

        #region Text Box events

        private void txtServer_EditValueChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }

        private void txtDatabase_EditValueChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }

        private void cbIntegratedSecurity_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }

        private void txtUserID_EditValueChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }

        private void txtPassword_EditValueChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }
        #endregion

        #region Checkbox events

        private void cboAuthenticationType_SelectedIndexChanged( object sender, EventArgs e )
        {
            EnableControls( );
        }
        #endregion

        #region Private Utility Methods


        /// <summary>
        /// Returns the server text without an instance suffix of MSSQLSERVER, matched
        /// case-insensitively at the end. Example: "myhost\MSSQLServer" becomes "MYHOST",
        /// upper-cased as a whole. Text without that suffix, such as "myhost\SQLEXPRESS", is
        /// returned unchanged.
        /// </summary>
        private string CleanMSSqlServerFromInitialInstance( )
        {
            if( Regex.IsMatch( txtServer.Text, @"^.*\\MSSQLSERVER$", RegexOptions.IgnoreCase ) )
            {
                // Replace runs on the upper-cased text and removes every occurrence of
                // \MSSQLSERVER, not only the trailing one.
                return txtServer.Text.ToUpper( ).Replace( @"\MSSQLSERVER", string.Empty );
            }
            else
            {
                return txtServer.Text;
            }
        }

        /// <summary>
        /// Quotes a command line argument so that spaces and quotes stay inside it.
        /// </summary>
        private static string QuoteArgument( string value )
        {
            // Null or empty values become "" so the argument keeps its place; space-free values are
            // returned unchanged and unquoted.
            if( string.IsNullOrEmpty( value ) )
            {
                return "\"\"";
            }
            // Only space, tab and double quote trigger quoting; backslashes alone do not, because
            // they are literal outside quotes.
            if( value.IndexOfAny( new[] { ' ', '\t', '"' } ) < 0 )
            {
                return value;
            }

            // Backslashes are counted rather than copied, because how they must be written depends
            // on the character that follows them.
            StringBuilder quoted = new StringBuilder( "\"" );
            int backslashes = 0;
            foreach( char c in value )
            {
                if( c == '\\' )
                {
                    backslashes++;
                    continue;
                }

                // Before a quote each pending backslash is doubled and one more escapes the quote;
                // before any other character they are copied as is. Example: say "hi" becomes "say
                // \"hi\"".
                quoted.Append( '\\', c == '"' ? backslashes * 2 + 1 : backslashes );
                backslashes = 0;
                quoted.Append( c );
            }

            // Trailing backslashes are doubled so the closing quote is not escaped. Example: C:\a
            // b\ becomes "C:\a b\\".
            quoted.Append( '\\', backslashes * 2 );
            quoted.Append( '"' );
            return quoted.ToString( );
        }

        #endregion Private Utility Methods
    }
}
