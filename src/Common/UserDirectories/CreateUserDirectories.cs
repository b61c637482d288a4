/*
 * The constructor itself writes the given list as XML to userDirectories.xml in the user settings
 * folder.
 */
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using System.IO;
using System.Xml.Serialization;

namespace Dorderex.InstrumentLink.Common.UserDirectories {
    public class CreateUserDirectories {
        public CreateUserDirectories(List<UserDirectoryType> usrDirList) {
            XmlSerializer directoryReader = new XmlSerializer(typeof(List<UserDirectoryType>));
            string path = System.IO.Path.Combine(AppConst.UserFileSettingsPath(), "userDirectories.xml");
            // StreamWriter(path) replaces any existing file rather than appending to it.
            using (StreamWriter writer = new StreamWriter(path)) {
                directoryReader.Serialize(writer, usrDirList);
                writer.Close();
            }
        }
    }
}
