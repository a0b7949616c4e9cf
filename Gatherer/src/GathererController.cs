/*
 * Walks the user through three screens in a fixed order: a progress screen while a self-update
 * check runs, then a legal agreement, then the main form where customer details are entered. When
 * the user submits, it checks the fields, runs the selected model's log gathering on a worker
 * thread and keeps the UI responsive while that runs, then shows the outcome on the progress
 * screen. StartForm must supply the first form, and ViewShown then starts the update check. Worker
 * threads report progress through SetStatusText and UpdateProgressBar. These two methods use
 * BeginInvoke so the views are only changed from the thread that owns the progress view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ServiceProcess;
using System.IO;
using System.Threading;

using Xceed.FileSystem;

namespace Gatherer
{
    public class GathererController : IGathererController
    {
        /// <summary>
        /// These delegates match the signatures of the progress view's UpdateProgressBar and
        /// UpdateStatus, so those calls can be queued to the view with BeginInvoke.
        /// </summary>
        private delegate void UpdateUIProgressBarDelegate();
        private delegate void UpdateUIStatusDelegate(string status, params object[] args);

        public string CaseLanguage { get; private set; }
        /// <summary>
        /// Starts as true so that only the first call to ViewShown runs the update check.
        /// </summary>
        private bool _versionControlMode = true;
        private bool _debugging;
        private bool _localOnlyRequest;
        private bool _existingCaseRequest;
        private IGathererModel _selectedProduct;
        private IGathererView _gathererView;
        private IProgressView _progressView;
        private ILegalView _legalView;
       
        /// <summary>
        /// Each view gets this controller as its Controller, so the views call back here.
        /// _selectedProduct starts as the business model until something else is chosen.
        /// </summary>
        public GathererController(bool debugging)
        {
            string parentProcessName = ParentProcessUtilities.GetParentProcess()?.ProcessName;

            _legalView = new LegalView();
            _legalView.Controller = this;

            _progressView = new ProgressView();
            _progressView.Controller = this;

            _debugging = debugging;
            _selectedProduct = new ZenvivioBusinessModel(this);
            _gathererView = new ProductGathererView();

            _gathererView.Controller = this;
        }

        //This is for testing only
        public void SetTestingMode(IGathererView TestViewModel)
        {
            _gathererView = TestViewModel;
            _gathererView.Controller = this;
        }

        public Form StartForm()
        {
            _progressView.UpdateStatus("Checking for new version");
            _progressView.UpdateTitle("Software Update");
            Program.LogEvent("Starting {0} in GathererController", _progressView.ToString());
            return (Form)_progressView;
        }

        //Only run version control when the progress view is showing
        public void ViewShown()
        {
            // The flag is cleared before Application.DoEvents pumps messages. If a nested Shown
            // event arrives during that pumping, it cannot start a second check.
            if (_versionControlMode == true)
            {
                _versionControlMode = false;
                // Lets the progress form paint its status and title before the update loop takes
                // over the UI thread.
                Application.DoEvents();
                LaunchVersionControl();
            }
        }

        public void StartLegalView()
        {
            _progressView.Hide();
            _legalView.Show();
        }
        public void AcceptLegalAgreement()
        {
            _legalView.Hide();
            _gathererView.Show();
        }

        private void LaunchVersionControl()
        {
            // In debugging mode the update check is skipped and the app goes straight to the legal
            // view.
            if (_debugging == false)
            {
                VersionControl versionControl = new VersionControl(this);
                Thread thread = new Thread(versionControl.CheckVersionAndUpdate);
                // The update thread may show a MessageBox when it cannot fetch the manifest, so it
                // is given a single-threaded apartment as WinForms expects.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

                // Keeps pumping UI messages until the update thread ends. If an update is
                // installed, Relaunch exits the process and StartLegalView is never reached.
                while (thread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(0);
                }
            }

            StartLegalView();
        }

        /// <summary>
        /// Checks run in this order: email, last name, case number, product. The first one that
        /// fails shows a message and returns false. A local-only request skips all of them.
        /// </summary>
        private bool VerifyFields(ref CustomerInfo customerinfo, ref IGathererModel selectedproduct)
        {
            if (_gathererView.LocalOnlyRequest()) return true;

            if (!validEmail(customerinfo.Email))
            {
                _gathererView.ShowMessageBox("Please enter a valid email.");
                _gathererView.FocusEmail();
                return false;
            }
            if (customerinfo.LastName == string.Empty)
            {
                _gathererView.ShowMessageBox("Please enter your last name.");
                _gathererView.FocusLastName();
                return false;
            }
            if (!validCaseNumber(customerinfo.CaseNumber))
            {
                _gathererView.ShowMessageBox(Resource.ResourceManager["enterValidCaseNumber"]);
                return false;
            }
            if (selectedproduct == null)
            {
                _gathererView.ShowMessageBox("No product selected or no products installed on this machine.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any exception thrown during validation counts as a failure and shows no message. For
        /// example, a null email makes Regex.Match throw.
        /// </summary>
        private bool FieldsVerified(ref CustomerInfo customerinfo, ref IGathererModel selectedproduct)
        {
            try
            {
                return VerifyFields(ref customerinfo, ref selectedproduct);
            }
            catch
            {
                return false;
            }
        }

        public void Submit(CustomerInfo customerinfo)
        {
            // Validate data fields.
            if (FieldsVerified(ref customerinfo, ref _selectedProduct))
            {
                //hide the customer info view
                _gathererView.Hide();

                //start the progress view
                _progressView.Show();

                //Logs are being sent within a case
                if (!_gathererView.LocalOnlyRequest()) _existingCaseRequest = true;

                //log request to local computer only
                if (_gathererView.LocalOnlyRequest())
                {
                    _localOnlyRequest = true;
                    _selectedProduct.SetLocalMode();
                }

                Application.DoEvents();

                //set the customerinfo object in the selected gathererModel product
                _selectedProduct.Info = customerinfo;

                // GatherLogs runs on its own thread. Join(50) checks every 50 ms whether it has
                // finished and pumps messages in between. Without that pumping, the status updates
                // the worker queues with BeginInvoke would not be processed until it finished.
                Thread thread = new Thread(new ThreadStart(_selectedProduct.GatherLogs));
                thread.Start();
                while (!thread.Join(50))
                {
                    Application.DoEvents();
                }

                //if everything works
                if (_selectedProduct.Succeeded)
                {
                    // Only a local-only request takes this branch. The model's LogPathLocation
                    // fills the placeholder in the resource message.
                    if (_localOnlyRequest)
                        SetStatusText("logsCollectedNotSent",_selectedProduct.LogPathLocation);
                    else
                    {
                        SetStatusText("caseUpdated");
                    }
                }
                //if there're any errors
                else
                {
                    // On failure, the progress view also shows its link alongside the error text.
                    SetStatusText("uploadError");
                    _progressView.ShowLink();
                }

                //show the OK button
                _progressView.ShowOKButton();
            }
        }

        /// <summary>
        /// Sets status text on the progress view from resource strings. 
        /// </summary>
        /// <param name="ResourceStringName">This variable corresponds to a string name in resx file eg. cachedMessages.resx</param>
        public void SetStatusText(string ResourceStringName, params object[] args)
        {
            // The resource text and its format arguments are queued to the progress view. Any
            // exception is ignored, so a status update can silently fail to appear.
            try
            {
                string statusMessage = Resource.ResourceManager[ResourceStringName];
                _progressView.BeginInvoke(new UpdateUIStatusDelegate(_progressView.UpdateStatus), statusMessage, args);
            }
            catch {}
        }
        public void UpdateProgressBar()
        {
            // Can be called from a worker thread. The actual update runs when the progress view
            // processes the queued call.
            _progressView.BeginInvoke(new UpdateUIProgressBarDelegate(_progressView.UpdateProgressBar));
        }
        private bool validEmail(string email)
        {
            Match match = Regex.Match(email, ".+@.+\\..+", RegexOptions.IgnoreCase);
            return match.Success;
        }
        private bool validCaseNumber(string caseNumber)
        {


            if (_gathererView.LocalOnlyRequest() == false)
            {
                // The pattern has no start anchor, so any text that ends in five or six digits
                // passes. "12345" and "Case 123456" pass, "1234" fails. For local-only requests
                // this check is skipped.
                if (Regex.Match(caseNumber, @"\d{5,6}$").Success == false) 
                    return false;   
            }

            return true;
        }
        
        public List<IGathererModel> GetInstalledProducts()
        {
            List<IGathererModel> installedProducts = new List<IGathererModel>();

            // One mock model is added for each "-DEBUG" argument, matched without regard to case.
            // The real model is added only if it reports itself installed. If neither applies, the
            // list is empty.
            foreach (var arg in Environment.GetCommandLineArgs())
            {
                if (arg.ToUpper() == "-DEBUG")
                {
                    GathererModelMock mock = new GathererModelMock(this);
                    installedProducts.Add(mock);
                }
            }

            ZenvivioBusinessModel legacylogger = new ZenvivioBusinessModel(this);
            if (legacylogger.IsInstalled() == true)
            {
                installedProducts.Add(legacylogger);
            }
            
            return installedProducts;
        }

        /// <summary>
        /// Sets both the culture and the UI culture on the calling thread only. It then asks all
        /// three views to redo their text in the new language.
        /// </summary>
        public void ChangeLocalizationLanguage(string localizationCode, string languageName)
        {
            CaseLanguage = languageName;
            CultureInfo culture = new CultureInfo(localizationCode);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            
            _gathererView.UpdateFormLanguageText();
            _legalView.UpdateFormLanguageText();
            _progressView.UpdateFormLanguageText();
        }

        public string GetStartingCultureCode()
        {
            return _selectedProduct.GetCultureCode();
        }

        public bool ConfirmWritePermissions()
        {
            // Writes a small file in the current directory and deletes it again. Only
            // UnauthorizedAccessException gives false; any other IO exception is thrown to the
            // caller.
            try
            {
                string fileText = "I am a test file. I should not survive long.";
                string filepath = Path.Combine(Directory.GetCurrentDirectory(), "testfile.txt");
                File.WriteAllText(filepath, fileText);
                File.Delete(filepath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            } 
        }
    }
}
