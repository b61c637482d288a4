/*
 * Keeps one saved-content manager per content type, shared by all callers behind a static lock. A
 * manager is created on first request, or again whenever the directory refresh flag is set. Only
 * connect configuration is built here; any other type throws.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.SavedConfig;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorderex.InstrumentLink.SavedConfig
{
    public static class SavedContentManagerFactory
    {
        private static Dictionary<SavedContentType, ISavedContentManager> s_Managers = new Dictionary<SavedContentType, ISavedContentManager>();
        private static Object s_LockObject = new Object();

        public static ISavedContentManager GetManager(SavedContentType contentType)
        {
            lock (s_LockObject)
            {
                // The cached manager is returned only while no refresh is pending. The flag is
                // cleared for every type at once, so after a refresh only the first type requested
                // is rebuilt.
                if (s_Managers.ContainsKey(contentType) && !DirectorySettings.RefreshDirectory)
                {
                    return s_Managers[contentType];
                }
                ISavedContentManager rtn = null;
                DirectorySettings.RefreshDirectory = false;
                switch (contentType)
                {

                    case SavedContentType.ConnectConfiguration:
                        {
                            rtn= new DefaultSavedContentManager(new DefaultSavedContentManager.Config());
                        }
                        break;                    

                    default:
                        throw new NotImplementedException("Missing: " + contentType);
                }

                // The indexer overwrites the entry replaced by a refresh rather than adding a
                // duplicate key.
                s_Managers[contentType] = rtn;
                return rtn;
            }
        }
    }
}
