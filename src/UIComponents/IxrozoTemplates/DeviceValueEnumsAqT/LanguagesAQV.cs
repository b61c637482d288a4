/*
 * Enum of forty language codes numbered 0 to 39 by position, eight per row as the row comments
 * show, so order sets each value.
 */
namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT
{
    public enum LanguagesAQV
    {
        _Af, _Ar, _Hy, _Bg, _Zh, _Hr, _Cy, _Da,  //0-7
        _En, _Fi, _Fr, _De, _El, _Hu, _Is, _Id,  //8-15
        _Fa, _He, _It, _Ja, _Ko, _Lv, _Lt, _NL,  //16-23
        _No, _Ur, _Pl, _Pt, _Ro, _Ru, _Sk, _Sl,  //24-31
        _Es, _Sv, _Th, _Tr, _Uk, _US, _Uz, _Vi   //32-39
    }
}
