/*
 * State-machine command codes: fifty-two members numbered 0x00 to 0x33 with no gaps, so any number
 * in that range casts to a defined command and any number above 0x33 does not.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM
{
    public enum SMCommandType
    {
        /// <summary>
        /// Zero is the default, so an unset field of this type reads as SM_CMD_END_STATE_MACHINE.
        /// </summary>
        SM_CMD_END_STATE_MACHINE = 0x00,
        SM_CMD_I_O_ON_STATUS = 0x01,
        SM_CMD_I_O_OFF_STATUS = 0x02,
        SM_CMD_SET_OUTPUT_ON = 0x03,
        SM_CMD_SET_OUTPUT_OFF = 0x04,
        SM_CMD_DELAY_WAIT_ON = 0x05,
        SM_CMD_DELAY_WAIT_OFF = 0x06,
        SM_CMD_TIME_OF_DAY = 0x07,
        SM_CMD_PRESET_COUNTER = 0x08,
        SM_CMD_PRESET_TIME = 0x09,
        SM_CMD_HIGH_LIMIT = 0x0A,
        SM_CMD_LOW_LIMIT = 0x0B,
        SM_CMD_GOTO_STATE = 0x0C,
        SM_CMD_SEND_ALARM = 0x0D,
        /// <summary>
        /// Register commands come in width groups in the order U16, U32, F32: reads at 0x0E, 0x10
        /// and 0x12, each with its write one above, and the INC/DEC, limit and ADD/SUB groups pair
        /// the same way.
        /// </summary>
        SM_CMD_READ_ADR_U16REG = 0x0E,
        SM_CMD_WRITE_U16REG_ADR = 0x0F,
        SM_CMD_READ_ADR_U32REG = 0x10,
        SM_CMD_WRITE_U32REG_ADR = 0x11,
        SM_CMD_READ_ADR_F32REG = 0x12,
        SM_CMD_WRITE_F32REG_ADR = 0x13,
        SM_CMD_SET_U16REG_VALUE = 0x14,
        SM_CMD_SET_U32REG_VALUE = 0x15,
        SM_CMD_SET_F32REG_VALUE = 0x16,
        SM_CMD_INC_U16REG = 0x17,
        SM_CMD_DEC_U16REG = 0x18,
        SM_CMD_INC_U32REG = 0x19,
        SM_CMD_DEC_U32REG = 0x1A,
        SM_CMD_INC_F32REG = 0x1B,
        SM_CMD_DEC_F32REG = 0x1C,
        SM_CMD_HIGH_LIMIT_U16REG = 0x1D,
        SM_CMD_LOW_LIMIT_U16REG = 0x1E,
        SM_CMD_HIGH_LIMIT_U32REG = 0x1F,
        SM_CMD_LOW_LIMIT_U32REG = 0x20,
        SM_CMD_HIGH_LIMIT_F32REG = 0x21,
        SM_CMD_LOW_LIMIT_F32REG = 0x22,
        SM_CMD_ADD_U16REG = 0x23,
        SM_CMD_SUB_U16REG = 0x24,
        SM_CMD_ADD_U32REG = 0x25,
        SM_CMD_SUB_U32REG = 0x26,
        SM_CMD_ADD_F32REG = 0x27,
        SM_CMD_SUB_F32REG = 0x28,
        SM_CMD_SET_VAI = 0x29,
        SM_CMD_CONVU16_U32 = 0x2A,
        SM_CMD_CONVU32_U16 = 0x2B,
        SM_CMD_CONVU16_F32 = 0x2C,
        SM_CMD_CONVF32_U16 = 0x2D,
        SM_CMD_CONVU32_F32 = 0x2E,
        SM_CMD_CONVF32_U32 = 0x2F,
        /// <summary>
        /// Each multiply and divide has a plain F32 code and an F32REG code one above it.
        /// </summary>
        SM_CMD_MULTIPLY_F32 = 0x30,
        SM_CMD_MULTIPLY_F32REG = 0x31,
        SM_CMD_DIVIDE_F32 = 0x32,
        SM_CMD_DIVIDE_F32REG = 0x33,
    }
}
