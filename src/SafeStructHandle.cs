/*
 * Copies a struct of type T into a block of unmanaged memory and frees that block when the handle
 * is released or disposed. The value constructor marshals the struct in, and ReadValue marshals a
 * new copy back out.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// Provide easy marshaling of structs and pointers to those structs
/// </summary>
/// <typeparam name="T"></typeparam>
internal sealed class SafeStructHandle<T> : SafeHandleZeroOrMinusOneIsInvalid where T : struct
{
    #region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
    public SafeStructHandle()
        : base(true)
    {
        // Allocate unmanaged memory for the structure
        handle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
    }
    /// <summary>
    /// Auto marshals the structure into the allocated memory
    /// </summary>
    public SafeStructHandle(T structure)
        : this()
    {
        // The false flag means no old contents are freed first. The block was just allocated and
        // holds no valid structure yet.
        Marshal.StructureToPtr(structure, handle, false);
    }
    #endregion

    #region Public Methods &  Utility
    /// <summary>
    /// Returns a managed struct that represents memory of the handle
    /// </summary>
    public T ReadValue()
    {
        // Returns a new copy each time. Changes to the returned struct do not reach the unmanaged
        // memory.
        return (T) Marshal.PtrToStructure(handle, typeof (T));
    }
    /// <summary>
    /// Auto Release Handle
    /// </summary>
    protected override bool ReleaseHandle()
    {
        // Zeroing the handle after freeing it keeps a second release from freeing the same block
        // again.
        if (IntPtr.Zero != handle)
        {
            Marshal.FreeHGlobal(handle);
            handle = IntPtr.Zero;
        }

        // Returning true reports that the release succeeded.
        return true;
    }
    #endregion
}
