// Stand-in for Microsoft.Office.Interop.Outlook.Application, NameSpace and MAPIFolder (Outlook
// started through COM). Neither Outlook nor COM exists under Mono; written from the calls 001 and
// 002 make. The mail store is a folder: see MailItem.cs.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public NameSpace GetNamespace(string Type)
        {
            if (!string.Equals(Type, "MAPI", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Espacio de nombres no admitido: " + Type);
            return new NameSpace();
        }

        public dynamic CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem)
                throw new ArgumentException("Tipo de elemento no admitido: " + ItemType);
            return new MailItem();
        }
    }

    public class NameSpace
    {
        internal NameSpace()
        {
        }

        /// <summary>Opens the mail store (creating its folder) and gives the folder asked for.</summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            System.IO.Directory.CreateDirectory(Buzon.Salida);
            return new MAPIFolder(FolderType);
        }
    }

    public class MAPIFolder
    {
        internal readonly OlDefaultFolders Tipo;

        internal MAPIFolder(OlDefaultFolders tipo)
        {
            Tipo = tipo;
        }
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlDefaultFolders
    {
        olFolderInbox = 6
    }

    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }
}
