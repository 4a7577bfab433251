/*
 * Supplies the shared caption that the wizard's message boxes show.
 */
using System;

namespace PrinoVex.ExportImportMigration
{
    static class MessageClass
    {
        public static System.String strAppTitle = "PrinoVex Exchange Export/Import Wizard";
    }
}
