using System;
using System.Runtime.InteropServices;

namespace Teigha.Runtime {
    /// <summary>
    /// Every member is a virtual no-op, so a subclass overrides only the ones it needs.
    /// </summary>
    [Wrapper("AcDbHostAppProgressMeter")]
    public class ProgressMeter: DisposableWrapper {
        /// <summary>
        /// Protected, so only subclasses can wrap a native meter.
        /// </summary>
        protected ProgressMeter(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete): base(unmanagedPointer, autoDelete) { }
        /// <summary>
        /// Reinterprets the stored pointer as the native meter type, with no check.
        /// </summary>
        unsafe internal OdDbHostAppProgressMeter* GetImpObj() {
            return (OdDbHostAppProgressMeter*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Updates a ProgressMeter object with the current value that differs from
        /// the last value it was given.
        /// </summary>
        public virtual void MeterProgress() { }

        /// <summary>
        /// Prepares the ProgressMeter for use.
        /// </summary>
        /// <param name="displayString">
        /// String describing the progress.
        /// </param>
        public virtual void Start(string displayString) { }

        /// <summary>
        /// Removes a ProgressMeter from the status bar or releases the display or
        /// the stream to allocate to other applications that use progress
        /// reporting.
        /// </summary> 
        public virtual void Stop() { }

        ///<summary>
        /// Set the maximum expected value that will be metered.
        /// </summary> 
        public virtual void SetLimit(int max) { }

        /// <summary>
        /// Prepares the ProgressMeter for use with default string desribed progress.
        /// </summary>          
        public virtual void Start() { }
    }
}
