/*
 * Mutable struct holding one unit's id, group, conversion and display texts; ToString gives the
 * unit text.
 */
namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public struct UnitData
    {
        public UnitIDType UnitID;
        public UnitGroupIDType UnitGroup;
        public UnitClass.ConvertClass Convert;
        public string InfoTxt;
        public string UnitTxt;

        /// <summary>
        /// Set overwrites every field and returns a copy of the updated struct.
        /// </summary>
        public UnitData Set(UnitIDType unitIDNew, string infoTxtNew, string unitNew, UnitGroupIDType unitGroupNew, UnitClass.ConvertClass convertNew)
        {
            UnitID = unitIDNew;
            UnitGroup = unitGroupNew;
            Convert = convertNew;
            InfoTxt = infoTxtNew;
            UnitTxt = unitNew;
            return this;
        }
        public UnitData Set(UnitIDType unitIDNew, string unitNew, UnitGroupIDType unitGroupNew, UnitClass.ConvertClass convertNew)
        {
            UnitID = unitIDNew;
            UnitGroup = unitGroupNew;
            Convert = convertNew;
            // This overload derives the info text from the unit id name by spacing it into words.
            InfoTxt = unitIDNew.ToTxt();
            UnitTxt = unitNew;
            return this;
        }

        public override string ToString() => UnitTxt;
    }
}
