internal static unsafe partial class Module1
{
    internal static unsafe ExtensionApplicationGCHandle* ExtensionApplicationGCHandle_CopyRange(ExtensionApplicationGCHandle* _First, ExtensionApplicationGCHandle* _Last, ExtensionApplicationGCHandle* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Copies targets, not handles: each destination slot must already hold a valid handle, and
        // that handle's target is overwritten with the source's object.
        if (_First != _Last)
        {
            do
            {
                nint sourcePointer = new System.IntPtr(*((int*)_First));
                System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
                // The cast to IExtensionApplication throws if a source handle holds an object of
                // another type.
                Teigha.Runtime.IExtensionApplication application = (Teigha.Runtime.IExtensionApplication)sourceHandle.Target;
                nint destinationPointer = new System.IntPtr(*((int*)_Dest));
                System.Runtime.InteropServices.GCHandle destinationHandle = (System.Runtime.InteropServices.GCHandle)destinationPointer;
                destinationHandle.Target = application;
                _Dest = (ExtensionApplicationGCHandle*)((byte*)_Dest + 0x4);
                _First = (ExtensionApplicationGCHandle*)((byte*)_First + 0x4);
            }
            while (_First != _Last);
        }
        // Returns the slot just past the last one written. For an empty range _Dest comes back
        // unchanged; copying 3 slots advances it by 12 bytes.
        return _Dest;
    }
}
