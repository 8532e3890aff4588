/*
 * These flag enums mark which borders and dock locations are permitted; each member is one bit so
 * they can be OR-ed and tested with a bitwise AND. Bottom, Right and Floating differ from
 * DockLocation's values, so the two enums do not cast into each other.
 */
using System;

namespace Commun.XD2Components.ToolBars
{
    #region AllowedBorders

    //---------------------------------------------------------
    /// <summary>
    /// Enum for AllowedBorders
    /// </summary>
    //---------------------------------------------------------
    [Flags]
    public enum AllowedBorders
    {
        None = 0x0000,
        Top = 0x01,
        Left = 0x02,
        Bottom = 0x04,
        Right = 0x08,
        /// <summary>
        /// All equals 0x0F; AllowedDockLocation has no matching All or None.
        /// </summary>
        All = Top | Left | Bottom | Right
    }
    #endregion //AllowedBorders

    #region AllowedDockLocation

    //---------------------------------------------------------
    /// <summary>
    /// Enum for AllowedDockLocation
    /// </summary>
    //---------------------------------------------------------
    [Flags]
    public enum AllowedDockLocation : byte
    {
        Top = 0x01,
        Left = 0x02,
        Bottom = 0x04,
        Right = 0x08,
        Floating = 0x10
    }
    #endregion //AllowedDockLocation
}
