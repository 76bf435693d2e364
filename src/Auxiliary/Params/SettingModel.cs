/*
 * Connection settings written to and read from Setting.xml by SettingManager. The parameterless
 * constructor supplies the values for a newly created file.
 */
using System;
using Raso01Skno.Helper;


namespace Raso01SknoService.Auxiliary.Params
{
    [Serializable]
    public class SettingModel
    {
        public SettingModel()
        {
            PortName = "";
            BaudRate = 0;
            PrinterType = PrinterType.ROSArial;
        }

        public string PortName { get;set;}
        public int BaudRate { get;set; }
        public PrinterType PrinterType { get; set; }
    }
}
