/*
 * Runs a three-step connectivity check through the configured proxy and reports the outcome as a
 * pass or fail label plus a multi-line text log. WebProxyHelper builds the proxy from the supplied
 * settings. That same proxy is used for a plain request to CARLUrl, for Ping on a CARL.Licensing
 * client, and for a download from SpursUrl into a temporary file. Each step runs only after the
 * previous one succeeded, and any failure makes the method return false. The thread's culture is
 * switched to one read from the registry for the duration of the tests and set back at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Enterprise.Arsenal.Configuration;
using System.Globalization;
using System.Threading;
using Enterprise.Arsenal.CARL;
using Enterprise.Arsenal.Networking;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Service
{
    public class TestProxySettings
    {
        /// <summary>
        /// Returns true only when all three tests succeed. passedFailed receives the Passed or
        /// Failed label, and results receives the accumulated text: each test's heading followed by
        /// its success line or an exception message.
        /// </summary>
        public static bool PerformTests(IVssConfig config, ProxyXmlData proxySettings, string cultureCode, out string passedFailed, out string results)
        {
            //capture culture info for thread
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                // If the registry culture cannot be built or applied, the error is logged and the
                // tests still run under the thread's current culture.
                CultureInfo newCulture = new CultureInfo(Utility.GetCultureCodeFromRegistry());
                Thread.CurrentThread.CurrentCulture = newCulture;
                Thread.CurrentThread.CurrentUICulture = newCulture;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error setting culture code on Proxy Test PerformTests Thread");
            }

            // new Uri throws on a malformed CARLUrl. This happens outside every try block, so the
            // exception leaves the method before the culture is restored.
            Uri voodooServerUri = new Uri(config.CARLUrl);
            WebRequest webRequest = WebRequest.Create(voodooServerUri);
            IWebProxy webProxy = WebProxyHelper.CreateWebProxy(voodooServerUri, proxySettings);
            bool retVal = true;
            string testResults = StringResources.TestProxySettings_Test1 + Environment.NewLine;

            // When webProxy is null, the request keeps the proxy setting it had from
            // WebRequest.Create.
            if (webProxy != null)
            {
                webRequest.Proxy = webProxy;
            }

            try
            {
                // Test 1 reads the whole response in 256-character chunks until Read returns 0. A
                // network, proxy or HTTP error thrown by GetResponse goes to the outer catch,
                // which appends only the exception message.
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    using (Stream responseStream = webResponse.GetResponseStream())
                    {
                        Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                        using(StreamReader readStream = new StreamReader(responseStream, encode))
                        {
                            Char[] read = new Char[256];
                            StringBuilder sb = new StringBuilder();

                            int count = readStream.Read(read, 0, 256);
                            while (count > 0)
                            {
                                String str = new String(read, 0, count);
                                sb.Append(str);
                                count = readStream.Read(read, 0, 256);
                            }
                        }
                    }
                }

                testResults += StringResources.TestProxySettings_Test1Success + Environment.NewLine;
                testResults += StringResources.TestProxySettings_Test2 + Environment.NewLine;

                //carl and spurs ping
                CARL.Licensing carl = new CARL.Licensing();
                // Test 2 gives the licensing client the same proxy object that test 1 used.
                carl.Url = config.CARLUrl;
                carl.Proxy = webProxy;

                // If the ping returns false, the test fails and the third test is skipped.
                if (carl.Ping())
                {
                    testResults += StringResources.TestProxySettings_Test2Success + Environment.NewLine;
                    testResults += StringResources.TestProxySettings_Test3 + Environment.NewLine;

                    // GetTempFileName creates an empty file on disk; the finally block deletes it
                    // whether or not the download succeeds.
                    string tempFilePath = System.IO.Path.GetTempFileName();
                    try
                    {
                        using (FileStream fStream = File.Create(tempFilePath))
                        {
                            // A zero-byte download throws inside LoadFromWeb, and the catch below
                            // reports it as a test 3 failure followed by the exception message.
                            LoadFromWeb(webProxy, config.SpursUrl + "?ProxyTest=1", fStream);

                            if (System.IO.File.Exists(tempFilePath))
                            {
                                testResults += StringResources.TestProxySettings_Test3Success;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        retVal = false;
                        testResults += StringResources.TestProxySettings_Test3Fail + Environment.NewLine;
                        testResults += e.Message;
                    }
                    finally
                    {
                        if (System.IO.File.Exists(tempFilePath))
                            System.IO.File.Delete(tempFilePath);
                    }
                }
                else
                {
                    // A false Ping marks failure without appending a failure line, so the text
                    // ends with the test 2 heading.
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                retVal = false;
                testResults += e.Message;
            }

            passedFailed = (retVal) ? StringResources.Passed_Label : StringResources.Failed_Label;
            results = testResults;

            //reset culture info for this thread
            try
            {
                // Both culture settings are restored from the CurrentCulture captured at the
                // start.
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch(Exception e)
            {
                Logger.Instance.Error(e, "Error setting culture code back to the original on Proxy Test PerformTests Thread");
            }

            return retVal;
        }

        /// <summary>
        /// Loads Content from Source Url into outFileStream using webproxy
        /// </summary>
        /// <param name="webProxy"></param>
        /// <param name="srcUrl"></param>
        /// <param name="outFileStream"></param>
        private static void LoadFromWeb(IWebProxy webProxy, string srcUrl, FileStream outFileStream)
        {
            // Throws for a malformed srcUrl; every exception here propagates to the caller.
            WebRequest webRequest = WebRequest.Create(new Uri(srcUrl));
            if (webProxy != null)
            {
                webRequest.Proxy = webProxy;
            }

            using (WebResponse webResponse = webRequest.GetResponse())
            {
                using (Stream s = webResponse.GetResponseStream())
                {
                    using (var br = new BinaryReader(s))
                    {
                        var buffer = new byte[4096];
                        int totalRead = 0;

                        // The loop's update expression sets read to 0, so the body runs at most
                        // once: only the first Read, up to 4096 bytes, is written to the file.
                        for (var read = br.Read(buffer, 0, 4096); read > 0; read = 0)//make sure that we break out of the loop if we don't get anything back
                        {
                            outFileStream.Write(buffer, 0, read);
                            totalRead += read;
                        }

                        // An empty response, where the first Read returns 0, is turned into an
                        // exception so the caller counts the download as failed.
                        if (totalRead == 0)
                        {
                            throw new Exception("Download file had 0 bytes");
                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// Loads the web page at the source url into a string, using the web proxy
        /// </summary>
        /// <param name="webProxy"></param>
        /// <param name="srcUrl"></param>
        /// <returns></returns>
        private static string LoadFromWeb(IWebProxy webProxy, string srcUrl)
        {
            WebRequest webRequest = WebRequest.Create(new Uri(srcUrl));
            if (webProxy != null)
            {
                webRequest.Proxy = webProxy;
            }

            using (WebResponse webResponse = webRequest.GetResponse())
            {
                using (Stream s = webResponse.GetResponseStream())
                {
                    Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                    using (StreamReader readStream = new StreamReader(s, encode))
                    {
                        char[] read = new char[4000];
                        // A single Read call fills at most 4000 characters, so the result holds at
                        // most the first 4000 characters and can be shorter if Read returns fewer.
                        int count = readStream.Read(read, 0, 4000);
                        string resultText = new string(read, 0, count);
                        return resultText;
                    }
                }                
            }
        }
    }
}
