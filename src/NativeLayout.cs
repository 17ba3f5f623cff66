[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal sealed class NativeLayout {
    
    public int Version;
    
    public int Length;
    
    public int Flags;
    
    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=5)]
    public int[] Data;
}
