// Stand-in for the spreadsheet engine's eDragDropFlagEx flags (one bit per member).
public enum eDragDropFlagEx
{
    DRAGDROP_LINK = 0x1,
    DRAGDROP_ROW = 0x2,
    DRAGDROP_COLUMN = 0x4,
    DRAGDROP_CAN_MOVE = 0x8,
    DRAGDROP_CAN_COPY = 0x10,
    DRAGDROP_CAN_LINK = 0x20,
    DRAGDROP_CAN_HYPERLINK = 0x40,
}
