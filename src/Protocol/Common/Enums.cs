using System;

namespace Telvelin.PLC.Driver.Simenss.Protocol.Common
{
    /// <summary>
    /// Mixes codes from several protocol layers, so values repeat: DiscRequest and EndTransfer are
    /// both 0x80, and DataTransfer and PduNegotiate are both 0xF0. A switch cannot list two such
    /// members, and ToString may return either name.
    /// </summary>
    public enum PduType
    {
        ConnRequest = 0xe0,
        ConnConfirm = 0xd0,
        DiscRequest = 0x80,
        DiscConfirm = 0xc0,
        DataTransfer = 0xF0,
        EndTransfer = 0x80,
        Request = 0x01,
        Response = 0x03,
        Userdata = 0x07,
        PduResponse = 0x02,
        PduFuncRead = 0x04,
        PduFuncWrite = 0x05,
        PduNegotiate = 0xf0,
        PduStart = 0x28,
        PduStop = 0x29,
        PduStartUpload = 0x1d,
        PduUpload = 0x1e,
        PduEndUpload = 0x1f,
        PduReqDownload = 0x1a,
        PduDownload = 0x1b,
        PduDownloadEnded = 0x1c,
        PduControl = 0x28,
        SFunListAll = 0x01,
        SFunListBoT = 0x02,
        SFunBlkInfo = 0x03,
        SFunReadSzl = 0x01,
        SFunReadClock = 0x01,
        SFunSetClock = 0x02,
        SFunEnterPwd = 0x01,
        SFunCancelPwd = 0x02,
        SFunInsert = 0x50,
        SFunDelete = 0x42,
    }
    /// <summary>
    /// Sub-function codes reuse function code values. PduResponse, SFunListBoT, SFunSetClock and
    /// SFunCancelPwd are all 0x02, so the meaning depends on which header field holds the byte.
    /// </summary>
    public enum PduFuncType
    {
        PduResponse = 0x02,
        PduFuncRead = 0x04, /* Read data from PLC    */
        PduFuncWrite = 0x05, /* write data to the PLC */
        PduNegotiate = 0xf0, /* negotiate pdu length  */
        /* funtion "plc control" only good for S7-300 CPUS */
        PduStart = 0x28, /* Start     CPU                 */
        PduStop = 0x29, /* Stop      CPU                 */
        PduStartUpload = 0x1d, /* Initiate  Data upload         */
        PduUpload = 0x1e, /* Do        Data upload         */
        PduEndUpload = 0x1f, /* Terminate Data upload         */
        PduReqDownload = 0x1a,/* Initiate  Data download       */
        PduDownload = 0x1b, /* Do        Data download       */
        PduDownloadEnded = 0x1c,/* Terminate Data download       */
        PduControl = 0x28, /* PLC Control for S7-300        */
        SFunListAll = 0x01, /*  Sub function code Requesting contents of whole list  */
        SFunListBoT = 0x02, /*  Sub function code Requesting contents of given list  */
        SFunBlkInfo = 0x03,
        SFunReadSzl = 0x01, /*Sub function code*/
        SFunReadClock = 0x01, /*Sub function code*/
        SFunSetClock = 0x02, /*Sub function code*/
        SFunEnterPwd = 0x01, /*Sub function code*/
        SFunCancelPwd = 0x02, /*Sub function code*/
        SFunInsert = 0x50,//insert
        SFunDelete = 0x42,//delete
    }

    /// <summary>
    /// No explicit values: members number 0 to 5 in declaration order, so reordering changes any
    /// stored or compared value.
    /// </summary>
    public enum PduKind
    {
        PkConnectionRequest,
        PkDisconnectRequest,
        PkEmptyFragment,
        PkInvalidPdu,
        PkUnrecognizedType,
        PkValidData,
    }

    /// <summary>
    /// OK (0x00) and OKFF (0xFF) both mean success, and every value fits in 16 bits.
    /// </summary>
    public enum ResultCode
    {
        OKFF = 0xFF, /* OK                      */
        OK = 0x00,
        PduConfirmFault = 0x999,
        CannotCopyRamToRom = 0x8001,
        ReadDataFalut = 0x9999,
        Unknown = 0xFFFF,
        AddressOutOfRange = 0x0005, /* Address out of range                                     */
        InvalidTransportSize = 0x0006, /* Invalid Transport Size                                   */
        WriteDataSizeMismatch = 0x0007, /* Write Data Size Mismatch                                 */
        ItemNotAvailable = 0x000a, /* Item Not Available                                       */
        ItemNotAvailable1 = 0xD209, /* Item Not Available                                       */
        InvalidValue = 0xdc01, /* Invalid value in the parameter vector                    */
        NeedPassword = 0xd241, /* Function not permitted in current protection level       */
        InvalidPassword = 0xd602, /* Invalid password                                         */
        NoPasswordToClear = 0xd604, /* No password set or invalid password cannot clear it      */
        NoPasswordToSet = 0xd605, /* No password set or password and reserved password are   */
        FunNotAvailable = 0x8104, /* Function non available */
        DataOverPdu = 0x8500, /*Data read over PDU size. Try reading them in multiple calls*/
    }
    public enum GrType
    {
        GrProgrammer = 0x41,
        //传输数据
        GrCyclicData = 0x42,
        GrBlocksInfo = 0x43,
        GrSzl = 0x44,
        GrPassword = 0x45,
        GrBSend = 0x46,
        GrClock = 0x47,
        /// <summary>
        /// Shares 0x45 with GrPassword.
        /// </summary>
        GrSecurity = 0x45
    }
    public enum SubBlockType
    {
        OB = 0x08,
        DB = 0x0A,
        SDB = 0x0B,
        FC = 0x0C,
        SFC = 0x0D,
        FB = 0x0E,
        SFB = 0x0F
    }
    public enum BlockLangType
    {
        AWL = 0x01,
        KOP = 0x02,
        FUP = 0x03,
        SCL = 0x04,
        DB = 0x05,
        GRAPH = 0x06
    }

    /// <summary>
    /// Each value is the ASCII hex digit of the matching SubBlockType: SubBlockType.DB 0x0A maps to
    /// 'A', which is 0x41.
    /// </summary>
    public enum BlockType
    {
        OB = 0x38,
        DB = 0x41,
        SDB = 0x42,
        FC = 0x43,
        SFC = 0x44,
        FB = 0x45,
        SFB = 0x46
    }

    public enum AreaType
    {
        PE = 0x81,
        PA = 0x82,
        MK = 0x83,
        DB = 0x84,
        /// <summary>
        /// CT and TM equal DataType.Counter and DataType.Timer, 0x1C and 0x1D.
        /// </summary>
        CT = 0x1C,
        TM = 0x1D
    }

public enum CodeControl
{
    Unknown = 0,
    ColdStart = 1,
    WarmStart = 2,
    Stop = 3,
    Compress = 4,
    CpyRamRom = 5,
    InsDel = 6
}

    /// <summary>
    /// Has no zero member, so default(ConnectionType) is not a named value.
    /// </summary>
    public enum ConnectionType
{
    PG = 1,
    OP = 2,
    S7BASIC = 3
}

    public enum CpuLevel
{
    Unknown = 0,
    AccessGrant = 1,
    ReadOnly = 2,
    ReadWritePasswod = 3
}

public enum RWLevel
{
    Unknown = 0,
    RW = 1,
    R = 2
}

    public enum StartupSwitch
{
    Unknown = 0,
    Crst = 1,
    Wrst = 2
}

    public enum ErrorType
{
    NoError = 0,
    /// <summary>
    /// ISO errors sit in bits 16 to 19, so code &amp; ErrIsoMask on 0x30005 gives 0x30000,
    /// ErrIsoInvalidPdu. ErrIsoResvd4 has the same value as the mask.
    /// </summary>
    ErrIsoMask = 0xf0000,
    ErrIsoBase = 0xffff,
    ErrIsoConnect = 0x10000,
    ErrIsoDisconnect = 0x20000,
    ErrIsoInvalidPdu = 0x30000,
    ErrIsoInvalidDataSize = 0x40000,
    ErrIsoNullPointer = 0x50000,
    ErrIsoShortPacket = 0x60000,
    ErrIsoTooManyFragments = 0x70000,
    ErrIsoPduOverflow = 0x80000,
    ErrIsoSendPacket = 0x90000,
    ErrIsoRecvPacket = 0xa0000,
    ErrIsoInvalidParams = 0xb0000,
    ErrIsoResvd1 = 0xc0000,
    ErrIsoResvd2 = 0xd0000,
    ErrIsoResvd3 = 0xe0000,
    ErrIsoResvd4 = 0xf0000
}

public enum DataType
{
    Bit = 0x01,
    Byte = 0x02,
    Char = 0x03,
    Word = 0x04,
    Int = 0x05,
    DWord = 0x06,
    DInt = 0x07,
    Real = 0x08,
    Counter = 0x1C,
    Timer = 0x1D
}

    public enum ProtectionLevel
{
    NoPassword = 0,
    SelectorPassword = 1,
    WritePassword = 2,
    ReadWritePasswod = 3
}

public enum RunStatus
{
    Unknown = 0,
    Run = 0x01,
    RunP = 0x02,
    Stop = 0x03,
    Mres = 0x04
}

    /// <summary>
    /// Run and Stop use different codes than in RunStatus, so the two enums cannot be cast into
    /// each other.
    /// </summary>
    public enum S7CpuStatus
    {
        Unknown = 0,
        Run = 0x08,
        Stop = 0x04
    }

public enum S7OpType
{
    S7OpNone = 0,
    S7OpReadArea = 1,
    S7OpWriteArea = 2,
    S7OpReadMultiVars = 3,
    S7OpWriteMultiVars = 4,
    S7OpDbGet = 5,
    S7OpUpload = 6,
    S7OpDownload = 7,
    S7OpDelete = 8,
    S7OpListBlocks = 9,
    S7OpAgBlockInfo = 10,
    S7OpListBlocksOfType = 11,
    S7OpReadSzlList = 12,
    S7OpReadSzl = 13,
    S7OpGetDateTime = 14,
    S7OpSetDateTime = 15,
    S7OpGetOrderCode = 16,
    S7OpGetCpuInfo = 17,
    S7OpGetCpInfo = 18,
    S7OpGetPlcStatus = 19,
    S7OpPlcHotStart = 20,
    S7OpPlcColdStart = 21,
    S7OpCOpyRamToRom = 22,
    S7OpCompress = 23,
    S7OpPlcStOp = 24,
    S7OpGetProtection = 25,
    S7OpSetPassword = 26,
    S7OpClearPassword = 27,
    S7OpDbFill = 28
}

/// <summary>
/// Transport size codes differ from DataType: Bit is 0x03 here but 0x01 there.
/// </summary>
public enum TsType
{
    TsResBit = 0x03,
    TsResByte = 0x04,
    TsResInt = 0x05,
    TsResReal = 0x07,
    TsResOctet = 0x09
}
}
