/*
 * Refreshes three local XML data files by downloading them in parallel and saving them under
 * DBHelper.DataDirectory in isolated storage. Update calls PathHelper.Remove, recreates the data
 * directory, then starts three HttpWebRequests. Each callback parses its response as XML and
 * writes it back out. Every callback, successful or not, increments a shared counter under a lock,
 * and the third increment sets DBHelper's HaveNewData flag and raises OnDone with one shared
 * UpdateEventArgs. OnDone must be attached before the last callback finishes, or it is never
 * raised.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;

namespace ConstellationWP71
{
    public class UpdateHelper
    {
        /// <summary>
        /// Counts finished callbacks, successful or not. It is never reset, so after the first
        /// three any further increment also passes the &gt;=3 test and raises OnDone again.
        /// </summary>
        private int _finishedCount = 0;

        private int FinishedCount
        {
            set
            {
                _finishedCount = value;
                // Counts 1 and 2 do nothing, and count 3 sets HaveNewData and raises OnDone. That
                // call runs on the thread of the last response callback while the caller still
                // holds the lock.
                if (_finishedCount >= 3 && OnDone != null)
                {
                    DBHelper.Instance.HaveNewData = true;
                    OnDone(this, arg);
                }
            }
            get
            {
                return _finishedCount;
            }
        }

        /// <summary>
        /// One shared instance collects the outcome of all three downloads. Any callback can set
        /// IsSuccess to false, and only the next Update sets it back.
        /// </summary>
        private UpdateEventArgs arg=new UpdateEventArgs();

        public void Update()
        {
            // Success is assumed up front and only cleared by a failing callback.
            arg.IsSuccess = true;
            PathHelper.Remove();
            PathHelper.CreateDirectory(DBHelper.DataDirectory, true);
            // The three requests start back to back without waiting, so their callbacks may finish
            // in any order and on different threads.
            DownConstellationTextXML();
            DownConstellationXML();
            DownConfigXML();
        }
        #region "下载文件"
        public void DownConstellationTextXML()
        {
            HttpWebRequest request = WebRequest.Create("http://data.example/Data/ConstellationText.xml") as HttpWebRequest;
            request.BeginGetResponse(new AsyncCallback(ConstellationTextCallback), request);
        }

        private void ConstellationTextCallback(IAsyncResult ar)
        {
            HttpWebRequest request = ar.AsyncState as HttpWebRequest;
            try
            {
                using (HttpWebResponse response = request.EndGetResponse(ar) as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (IsolatedStorageFile isStorage = IsolatedStorageFile.GetUserStoreForApplication())
                        {
                            // The old file is deleted before the response is parsed, so a download
                            // that fails to parse leaves no text file at all.
                            if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationTextFile))
                            {
                                PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationTextFile);
                            }

                            //xml替换
                            XDocument doc = XDocument.Load(stream);
                            //xml保存
                            using (StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(DBHelper.DataDirectory + "/" + DBHelper.ConstellationTextFile, FileMode.Create, isStorage)))
                            {
                                // The file holds the re-serialized XDocument.ToString output
                                // rather than the raw response, which omits any XML declaration.
                                sw.Write(doc.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether network, parsing or storage, marks the whole update
                // unsuccessful but still counts as finished below.
                arg.IsSuccess = false;
            }
            finally
            {
                // Locking the instance makes the read-increment-write atomic across the three
                // callback threads, so no completion is lost.
                lock (this) { FinishedCount++; }
            }

        }

        public void DownConstellationXML()
        {
            HttpWebRequest request = WebRequest.Create("http://data.example/Data/Constellation.xml") as HttpWebRequest;
            request.BeginGetResponse(new AsyncCallback(ConstellationCallback), request);
        }

        private void ConstellationCallback(IAsyncResult ar)
        {
            HttpWebRequest request = ar.AsyncState as HttpWebRequest;
            try
            {
                using (HttpWebResponse response = request.EndGetResponse(ar) as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (IsolatedStorageFile isStorage = IsolatedStorageFile.GetUserStoreForApplication())
                        {
                            // Follows the same delete, parse, write sequence as the text file.
                            // Only this writer is given Encoding.UTF8 explicitly, while the other
                            // two use the StreamWriter default.
                            if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile))
                            {
                                PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile);
                            }

                            //xml替换
                            XDocument doc = XDocument.Load(stream);

                            //xml保存
                            using (StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile, FileMode.Create, isStorage), System.Text.Encoding.UTF8))
                            {
                                sw.Write(doc.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                arg.IsSuccess = false;
            }
            finally
            {
                lock (this) { FinishedCount++; }
            }

        }

        public void DownConfigXML()
        {
            HttpWebRequest request = WebRequest.Create("http://data.example/Data/Config.xml") as HttpWebRequest;
            request.BeginGetResponse(new AsyncCallback(ConfigCallback), request);
        }

        private void ConfigCallback(IAsyncResult ar)
        {
            HttpWebRequest request = ar.AsyncState as HttpWebRequest;
            try
            {
                using (HttpWebResponse response = request.EndGetResponse(ar) as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (IsolatedStorageFile isStorage = IsolatedStorageFile.GetUserStoreForApplication())
                        {
                            // The config file is handled in the same way and also counts toward
                            // the three completions.
                            if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile))
                            {
                                PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile);
                            }

                            //xml替换
                            XDocument doc = XDocument.Load(stream);

                            //xml保存
                            using (StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile, FileMode.Create, isStorage)))
                            {
                                sw.Write(doc.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                arg.IsSuccess = false;
            }
            finally
            {
                lock (this) { FinishedCount++; }
            }

        }
        #endregion
        /// <summary>
        /// Raised from a background callback thread, so handlers that touch the UI must go through
        /// a dispatcher.
        /// </summary>
        public event EventHandler OnDone;
    }

    /// <summary>
    /// Result passed to OnDone. IsSuccess is true only when none of the three callbacks hit an
    /// exception.
    /// </summary>
    public class UpdateEventArgs : EventArgs
    {
        private bool _isSuccess;
        public bool IsSuccess
        {
            set
            {
                _isSuccess = value;
            }
            get
            {
                return _isSuccess;
            }
        }
    }
}
