/*
 * Stores a SettingModel as XML in Setting.xml, resolved against the process's current directory.
 * Loading first writes a default file when none exists, so the first load returns the SettingModel
 * constructor defaults.
 */
using System.IO;
using System.Xml.Serialization;
using Raso01SknoService.Auxiliary.Interfaces;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Auxiliary
{
    public  class SettingManager:ISettingManager, ISettingLoader, ISettingSaver
    {
        public SettingModel LoadSetting()
        {
            SettingModel settingModel;
            XmlSerializer formatter = new XmlSerializer(typeof(SettingModel));

            if (!File.Exists("Setting.xml"))
            {
                SaveSetting(new SettingModel());
            }

            using (StreamReader fs = new StreamReader("Setting.xml"))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, which is not
                // caught here.
                settingModel = (SettingModel) formatter.Deserialize(fs);
            }
            return settingModel;
        }

        public void SaveSetting(SettingModel settingModel)
        {
            XmlSerializer formatter = new XmlSerializer(typeof(SettingModel));
            // A StreamWriter opened with a path replaces any existing file contents.
            using (StreamWriter fs = new StreamWriter("Setting.xml"))
            {
                formatter.Serialize(fs, settingModel);
            }
        }

    }
}
