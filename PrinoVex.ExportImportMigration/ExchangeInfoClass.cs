/*
 * A set of public string fields named for an Exchange logon and a mailbox's paths, with no
 * behaviour: callers assign and read them directly, and nothing here checks or fills them.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.DirectoryServices;


namespace PrinoVex.ExportImportMigration
{
   public class ExchangeInfoClass
    {
            #region Variables

            public string m_strUserName;
            public string m_strPassword;
            public string m_strServerName;
            public string m_strDomainName;
            public string m_strMailStoreName;

            public string m_strHomeMDBPath;
            public string m_strHomeMTAPath;
            public string m_strExchHomeServerName;
            public string m_strUserOUPath;

            #endregion
   }

   }
