/*
 * Provides one shared DBHelper that loads constellation data and app settings from XML on demand
 * and keeps them in fields. Each loader first tries the copy saved in isolated storage under
 * ConstellationWP7Data, using ParseXDocument. When that copy is absent or will not parse, it falls
 * back to the same-named file bundled under Data/. The list, description, subversion and root page
 * are each read on first access and then reused, and RefreshData re-reads the first three.
 * Failures are caught and turn into an empty or partial list, a fixed text, the string "null" or a
 * null root page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ConstellationWP71
{
    public class DBHelper
    {
        public const string Url = "http://gallaro.example/Data/";
        /// <summary>
        /// Folder in isolated storage that holds the cached copies of the three XML files below;
        /// the bundled originals use the same file names under Data/.
        /// </summary>
        public const string DataDirectory = "ConstellationWP7Data";
        public const string ConfigFile = "Config.xml";
        public const string ConstellationTextFile = "ConstellationText.xml";
        public const string ConstellationFile = "Constellation.xml";

        #region  存值属性
        private bool _haveNewData = false;
        /// <summary>
        /// 有新数据
        /// </summary>
        public bool HaveNewData
        {
            get { return _haveNewData; }
            set { _haveNewData = value; }
        }

        /// <summary>
        /// Empty means not loaded yet; ConstellationDescription fills it on first read.
        /// </summary>
        private string _constellationDescription = string.Empty;


        private string _subversion = string.Empty;

        /// <summary>
        /// Null until ConstellationList first reads it; GetList never returns null, so once set it
        /// is reloaded only by RefreshData.
        /// </summary>
        List<ConstellationModel> _constellationList = null;

        /// <summary>
        /// Null until RootPage reads Config.xml or is assigned; a failed read leaves it null, so
        /// the next get tries again.
        /// </summary>
        private string _rootPage = null;

        private bool _isFirstLoad = true;
        #endregion
        /// <summary>
        /// 所选星座ID
        /// </summary>
        public string CurrentID { get; set; }

        /// <summary>
        /// Static, so it is shared by every DBHelper instance, unlike the per-instance CurrentID.
        /// </summary>
        static ConstellationModel _currentConstellation = null;
        /// <summary>
        /// 當前所选星座
        /// </summary>
        public static ConstellationModel CurrentConstellation
        {
            get
            {
                return _currentConstellation;
            }
            set
            {
                _currentConstellation = value;
            }
        }

        /// <summary>
        /// 本对象单例。
        /// </summary>
        private static DBHelper db = null;
        private static object syncRoot = new object();
        /// <summary>
        /// 本对象单例。
        /// </summary>
        public static DBHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
                if (db == null)
                {
                    lock (syncRoot)
                    {
                        if (db == null)
                        {
                            db = new DBHelper();
                        }
                    }
                }
                return db;
            }
        }


        /// <summary>
        /// 星座描述
        /// </summary>
        public string ConstellationDescription
        {
            get
            {
                // A stored empty string counts as not loaded, so if the XML Text element is empty
                // the file is read again on every get.
                if (string.IsNullOrEmpty(_constellationDescription))
                {
                    _constellationDescription = GetDescription();
                }
                return _constellationDescription;
            }
        }

        private string GetDescription()
        {
            string result = string.Empty;
            try
            {
                System.Xml.Linq.XDocument doc = null;

                // Prefer the cached copy in isolated storage; when ParseXDocument returns null
                // because the file cannot be opened or parsed, use the bundled file instead.
                if (PathHelper.CheckFile(DataDirectory + "/" + ConstellationTextFile))
                {
                    doc = DBHelper.ParseXDocument(DataDirectory + "/" + ConstellationTextFile);
                    if (doc == null)
                    {
                        doc = System.Xml.Linq.XDocument.Load("Data/" + ConstellationTextFile);
                    }
                }
                else
                {
                    doc = System.Xml.Linq.XDocument.Load("Data/" + ConstellationTextFile);
                }

                // Expects Data/Content/Text; a missing element makes Element return null and the
                // next call throws, which the catch turns into the fixed text.
                result = doc.Element("Data").Element("Content").Element("Text").Value;
                doc = null;

            }
            catch (Exception)
            {
                // This fallback is non-empty, so the getter caches it and does not retry until
                // RefreshData.
                result = "无描述性文字";
            }

            return result;
        }

        /// <summary>
        /// 星座列表
        /// </summary>
        public List<ConstellationModel> ConstellationList
        {
            get
            {
                if (_constellationList == null)
                {
                    _constellationList = GetList();
                }
                return _constellationList;
            }
        }
        /// <summary>
        /// Builds a new list from the Data/Constellation/Item elements, one ConstellationModel per
        /// Item, using the same cached-then-bundled file lookup.
        /// </summary>
        private List<ConstellationModel> GetList()
        {
            List<ConstellationModel> result = new List<ConstellationModel>();
            ConstellationWP71.ConstellationModel model = null;
            try
            {


                IEnumerable<System.Xml.Linq.XElement> els = null;
                System.Xml.Linq.XDocument doc = null;
                if (PathHelper.CheckFile(DataDirectory + "/" + ConstellationFile))
                {
                    doc = DBHelper.ParseXDocument(DataDirectory + "/" + ConstellationFile);
                    if (doc == null)
                    {
                        doc = System.Xml.Linq.XDocument.Load("Data/" + ConstellationFile);
                    }
                }
                else
                {
                    doc = System.Xml.Linq.XDocument.Load("Data/" + ConstellationFile);
                }
                els = doc.Element("Data").Element("Constellation").Elements("Item");

                foreach (System.Xml.Linq.XElement el in els)
                {
                    // ID, Name, DateRange, Mark and Description must all be present; if one is
                    // missing the exception ends the loop, and the items already added are kept.
                    model = new ConstellationWP71.ConstellationModel();
                    model.ID = el.Element("ID").Value;
                    model.Name = el.Element("Name").Value;
                    model.DateRange = el.Element("DateRange").Value;
                    model.Mark = el.Element("Mark").Value;
                    model.Description = el.Element("Description").Value;
                    // Images come from relative paths keyed by ID, not from the XML: an ID of 01
                    // gives Image/Ico/01.png and Image/IcoBg/01.png.
                    model.ImageIcon = new System.Windows.Media.Imaging.BitmapImage(
                    new Uri(string.Format("Image/Ico/{0}.png", model.ID), UriKind.Relative));
                    model.ImageBackground = new System.Windows.Media.Imaging.BitmapImage(
                   new Uri(string.Format("Image/IcoBg/{0}.png", model.ID), UriKind.Relative));
                    result.Add(model);
                }
                doc = null;

            }
            catch (Exception)
            {

            }
            // Returned even after an exception, so callers get an empty or partial list rather
            // than null.
            return result;
        }

        /// <summary>
        /// 通过ID获取星座模型
        /// </summary>
        public ConstellationModel GetModelByID(string id)
        {
            // Linear search over ConstellationList, which loads the list on first use; returns the
            // first model whose ID equals id by ordinal string comparison, or null when none
            // matches.
            ConstellationModel model = null;
            if (ConstellationList != null && ConstellationList.Count > 0)
            {
                foreach (var m in ConstellationList)
                {
                    if (m.ID == id)
                    {
                        model = m;
                        break;
                    }
                }
            }

            return model;
        }



        /// <summary>
        /// 数据子版本号
        /// </summary>
        public string Subversion
        {
            get
            {
                if (string.IsNullOrEmpty(_subversion))
                {
                    _subversion = GetSubversion();
                }
                return _subversion;
            }
        }
        /// <summary>
        /// Reads Data/Config/Subversion the same way GetDescription reads its text, preferring the
        /// cached Config.xml.
        /// </summary>
        private string GetSubversion()
        {
            string result = string.Empty;
            try
            {
                System.Xml.Linq.XDocument doc = null;

                if (PathHelper.CheckFile(DataDirectory + "/" + ConfigFile))
                {
                    doc = DBHelper.ParseXDocument(DataDirectory + "/" + ConfigFile);
                    if (doc == null)
                    {
                        doc = System.Xml.Linq.XDocument.Load("Data/" + ConfigFile);
                    }
                }
                else
                {
                    doc = System.Xml.Linq.XDocument.Load("Data/" + ConfigFile);
                }

                result = doc.Element("Data").Element("Config").Element("Subversion").Value;
                doc = null;

            }
            catch (Exception)
            {
                // On failure returns the text "null", not a null reference; being non-empty, it is
                // cached by Subversion.
                result = "null";
            }

            return result;
        }

        /// <summary>
        /// 首页url。
        /// </summary>
        public string RootPage
        {
            get
            {
                // Loads Data/Config/RootPage with the same cached-then-bundled lookup; exceptions
                // are swallowed and leave the field unchanged.
                if (string.IsNullOrEmpty(_rootPage))
                {
                    try
                    {
                        System.Xml.Linq.XDocument doc = null;

                        if (PathHelper.CheckFile(DataDirectory + "/" + ConfigFile))
                        {
                            doc = DBHelper.ParseXDocument(DataDirectory + "/" + ConfigFile);
                            if (doc == null)
                            {
                                doc = System.Xml.Linq.XDocument.Load("Data/" + ConfigFile);
                            }
                        }
                        else
                        {
                            doc = System.Xml.Linq.XDocument.Load("Data/" + ConfigFile);
                        }

                        _rootPage = doc.Element("Data").Element("Config").Element("RootPage").Value;
                        doc = null;

                    }
                    catch (Exception)
                    {

                    }
                }
                return _rootPage;
            }
            set
            {
                // Assigning only changes the in-memory value; PageSet writes the file itself.
                _rootPage = value;
            }
        }

        /// <summary>
        /// 将文件内容转换成XDocument对象。
        /// </summary>
        public static System.Xml.Linq.XDocument ParseXDocument(string filePath)
        {
            // Opens filePath in the application's isolated store, reads the whole text and parses
            // it. Any exception, such as a missing file or malformed XML, yields null instead of
            // propagating, and callers use that null as the signal to fall back.
            System.IO.IsolatedStorage.IsolatedStorageFile file = null;
            System.IO.IsolatedStorage.IsolatedStorageFileStream fileStream = null;
            System.IO.StreamReader sr = null;
            try
            {
                file = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                fileStream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(
                    filePath, System.IO.FileMode.Open, file);
                sr = new System.IO.StreamReader(fileStream);
                String text = sr.ReadToEnd();
                System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(text);
                return doc;
            }
            catch
            {
                return null;
            }
            finally
            {
                // Runs on both the return path and the null path; the reader is closed before its
                // stream, and the store is disposed last.
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
                if (file != null)
                {
                    file.Dispose();
                    file = null;
                }
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Re-reads the list, description and subversion, replacing the cached values even when
            // the new ones are empty; RootPage keeps its cached value.
            try
            {
                _constellationList = GetList();
                _constellationDescription = GetDescription();
                _subversion = GetSubversion();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 是否是第一次加载主页面
        /// </summary>
        public bool IsFirstLoad
        {
            get
            {
                return _isFirstLoad;
            }
            set
            {
                _isFirstLoad = value;
            }
        }

    }
}
