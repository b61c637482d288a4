
/*
 * Static helper holding a private signal-name lookup that, as written, returns an empty string for
 * every IO type and sequence.
 */
namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.CommonReports
{
   public static class OperatingValues
    {
        private static string SignalName(IOtypes io, int sequence)
        { 
        
            // The listed cases carry no statements, so each falls through to default.
            switch (io)
            {
                case IOtypes.Analog_Input_Acronym:
                   
                case IOtypes.Analog_Output_Acronym:
                   
                case IOtypes.Digital_Input_Acronym:
                 
                case IOtypes.Digital_Output_Acronym:
                   
                case IOtypes.Internal_Flag_Acronym:
                
                default:
                    return "";
           }
        
        
        }

   }

   
}
