/*
 * Holds the program's user-visible texts as static properties and fills them all at once from one
 * of two embedded resource sets. SetLanguage must run before any text is read, because every
 * property stays null until then; each later call overwrites all of them with the new language.
 * Other classes, such as DataViewer for hemisphere names, read the properties directly. The
 * properties are plain auto-properties, so reading one never reloads anything.
 */
using System.Text;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace WetterstationCOM
{
    /// <summary>
    /// Sprachressource. Diese hat ausschließlich statische Membervariablen. 
    /// Achtung: Schnittstelle zu Übersetzungsdateien!
    /// </summary>
    static class LocalizedText
    {
        /// <summary>
        /// Lädt alle Texte in der übergebenen Sprache
        /// </summary>
        public static void SetLanguage(CultureInfo p_culture_info)
        {
            // Only a culture whose Name is exactly "en" selects the English set; "en-US", "fr" or
            // any other name falls back to the German set.
            string resource_path = "WetterstationCOM.Resources.";
            if(p_culture_info.Name == "en")
                resource_path += "en_text";
            else
                resource_path += "de_text";

            // A new ResourceManager is built on each call. Its base name must match an embedded
            // resource in this assembly, or the first GetString throws
            // MissingManifestResourceException.
            ResourceManager resource_manager = new ResourceManager(resource_path, Assembly.GetExecutingAssembly());

            // Kopieren der Strings von resourc_manager
            Info_Frame_Recognized = resource_manager.GetString("Info_Frame_Recognized");
            // GetString returns null for a key that is missing from the resource set, so a
            // misspelled key leaves that property null instead of failing.
            Info_MaybeWrongStation = resource_manager.GetString("Info_MaybeWrongStation");
            Info_PinChangeBreak = resource_manager.GetString("Info_PinChangeBreak");
            Info_PinChangeCD = resource_manager.GetString("Info_PinChangeCD");
            Info_PinChangeCTS = resource_manager.GetString("Info_PinChangeCTS");
            Info_PinChangeDSR = resource_manager.GetString("Info_PinChangeDSR");
            Info_PinChangeRI = resource_manager.GetString("Info_PinChangeRI");
            Info_SerialConnected = resource_manager.GetString("Info_SerialConnected");
            Info_SerialDisconnected = resource_manager.GetString("Info_SerialDisconnected");
            // Keys match the property names one to one, so a new text needs a property, an entry
            // in both resource sets and a line here.
            Warning_Disconnected = resource_manager.GetString("Warning_Disconnected");
            Warning_CouldntReadFrameData = resource_manager.GetString("Warning_CouldntReadFrameData");
            Warning_FrameErrorBdRate = resource_manager.GetString("Warning_FrameErrorBdRate");
            Warning_OverrunError = resource_manager.GetString("Warning_OverrunError");
            Warning_RXOverError = resource_manager.GetString("Warning_RXOverError");
            Warning_RXParityError = resource_manager.GetString("Warning_RXParityError");
            Warning_TXFull_Error = resource_manager.GetString("Warning_TXFull_Error");
            Warning_PortOpenInOtherApp = resource_manager.GetString("Warning_PortOpenInOtherApp");
            Warning_ConnectionNotPossible = resource_manager.GetString("Warning_ConnectionNotPossible");
            Warning_DisconnectError = resource_manager.GetString("Warning_DisconnectError");
            Button_Disconnect = resource_manager.GetString("Button_Disconnect");
            Button_Connect = resource_manager.GetString("Button_Connect");
            FrameField_DayOfWeek_Monday = resource_manager.GetString("FrameField_DayOfWeek_Monday");
            FrameField_DayOfWeek_Tuesday = resource_manager.GetString("FrameField_DayOfWeek_Tuesday");
            FrameField_DayOfWeek_Wednesday = resource_manager.GetString("FrameField_DayOfWeek_Wednesday");
            FrameField_DayOfWeek_Thursday = resource_manager.GetString("FrameField_DayOfWeek_Thursday");
            FrameField_DayOfWeek_Friday = resource_manager.GetString("FrameField_DayOfWeek_Friday");
            FrameField_DayOfWeek_Saturday = resource_manager.GetString("FrameField_DayOfWeek_Saturday");
            FrameField_DayOfWeek_Sunday = resource_manager.GetString("FrameField_DayOfWeek_Sunday");
            FrameField_Yes = resource_manager.GetString("FrameField_Yes");
            FrameField_No = resource_manager.GetString("FrameField_No");
            Frame_Field_Undef = resource_manager.GetString("Frame_Field_Undef");
            Frame_Field_North = resource_manager.GetString("Frame_Field_North");
            Frame_Field_South = resource_manager.GetString("Frame_Field_South");
            Frame_Field_West = resource_manager.GetString("Frame_Field_West");
            Frame_Field_East = resource_manager.GetString("Frame_Field_East");
            
        }

        /// <summary>
        /// Every setter is public, so other code can replace a text, but the next SetLanguage call
        /// overwrites it again.
        /// </summary>
        public static string Warning_Disconnected { get; set; }

        public static string Info_Frame_Recognized { get; set; }
        public static string Info_MaybeWrongStation { get; set; }
        public static string Warning_CouldntReadFrameData { get; set; }
        public static string Warning_FrameErrorBdRate { get; set; }
        public static string Warning_OverrunError { get; set; }
        public static string Warning_RXOverError { get; set; }
        public static string Warning_RXParityError { get; set; }
        public static string Warning_TXFull_Error { get; set; }

        public static string Info_PinChangeBreak { get; set; }
        public static string Info_PinChangeCD { get; set; }
        public static string Info_PinChangeCTS { get; set; }
        public static string Info_PinChangeDSR { get; set; }
        public static string Info_PinChangeRI { get; set; }
        public static string Info_SerialConnected { get; set; }
        public static string Warning_PortOpenInOtherApp { get; set; }
        public static string Warning_ConnectionNotPossible { get; set; }

        public static string Info_SerialDisconnected { get; set; }
        public static string Button_Disconnect { get; set; }
        public static string Button_Connect { get; set; }

        public static string Warning_DisconnectError { get; set; }
        public static string FrameField_DayOfWeek_Monday { get; set; }
        public static string FrameField_DayOfWeek_Tuesday { get; set; }
        public static string FrameField_DayOfWeek_Wednesday { get; set; }
        public static string FrameField_DayOfWeek_Thursday { get; set; }
        public static string FrameField_DayOfWeek_Friday { get; set; }
        public static string FrameField_DayOfWeek_Saturday { get; set; }
        public static string FrameField_DayOfWeek_Sunday { get; set; }
        public static string FrameField_Yes { get; set; }
        public static string FrameField_No { get; set; }
        public static string Frame_Field_Undef { get; set; }
        /// <summary>
        /// DataViewer.ConvertValueModbus puts one of these four texts in front of a coordinate,
        /// followed by a space; if SetLanguage has not run yet, the null text yields just the
        /// space.
        /// </summary>
        public static string Frame_Field_North { get; set; }
        public static string Frame_Field_South { get; set; }
        public static string Frame_Field_West { get; set; }
        public static string Frame_Field_East { get; set; }
    }
}
