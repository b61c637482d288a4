using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.Base.XML
{
    /// <summary>
    /// Reads and writes IXmlClassConvert objects in a file. Read returns null when nothing was read;
    /// Save returns true on error.
    /// </summary>
    public interface IXmlIO
    {
        List<T> Read<T>(string path) where T : IXmlClassConvert;

        List<IXmlClassConvert> Read(Type type, string path);

        bool Save(IXmlClassConvert data, string path, bool doBackup);

        bool Save(IXmlClassConvert[] data, string path, bool doBackup);
    }
}
