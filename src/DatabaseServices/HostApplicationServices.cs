using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices {
    /// <summary>Provides access to host application services, state, and environment.</summary>
    [Wrapper("AcDbHostApplicationServices")]
    public abstract class HostApplicationServices : Teigha.Runtime.RXObject {
        /// <summary>
        /// Finds the file with the given name.
        /// </summary>
        /// <param name="fileName">File name of the file to be found.</param>
        /// <param name="database">optional test database to check that found file is the correct one.</param>
        /// <param name="hint">Hint on the kind of file to be found.</param>
        /// <returns>Full path to the found file.</returns>
        public abstract string FindFile(string fileName, Database database, FindFileHint hint);

        /// <summary>
        /// autoDelete is forwarded to the RXObject base unchanged.
        /// </summary>
        protected internal HostApplicationServices(IntPtr unmanagedObject, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedObject, autoDelete)
        { }

        /// <summary>
        /// Valid only while this wrapper still holds its native object.
        /// </summary>
        unsafe internal OdDbHostAppServices* GetImpObj() {
            return (OdDbHostAppServices*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Returns an empty string by default; the bool overload with an out parameter is the one
        /// to override.
        /// </summary>
        [Obsolete("Use bool GetPassword instead")]
        public virtual string GetPassword(string fileName, PasswordOptions options) {
            return "";
        }

        /// <summary>
        /// Gets the password for the specified file.
        /// </summary>
        /// <param name="fileName">File name of the file to be opened.</param>
        /// <param name="options">Password options.</param>
        /// <param name="pass">return found password.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetPassword(string fileName, PasswordOptions options, out string pass) {
            // By default no password is found: pass is null and the result is false.
            pass = null;
            return false;
        }
        
        /// <summary>
        /// Override to fetch a remote file on file URL request and cache it at the
        /// Local folder, overriding any existing local file of the same name.
        /// </summary>
        /// <param name="url">
        /// URL of the file to download (from internet).
        /// </param>
        /// <returns>
        /// Returns the name of the downloaded file stored in the local cache.
        /// </returns>
        public virtual string GetRemoteFile(Uri url) {
            // Always delegates with ignoreCache false, so overriding only the two-argument form
            // covers both calls.
            return GetRemoteFile(url, false);
        }

        /// <summary>
        /// Override to fetch a remote file on file URL request and cache it at the
        /// Local folder; if the ignoreCache flag is set to false, it overrides any
        /// existing local file of the same name.
        /// </summary>
        /// <param name="url">
        /// The URL of the file that you want to download (from Internet).
        /// </param>
        /// <param name="ignoreCache">
        /// Set to true to ignore the cache, or to false to respect to cache explicitly.
        /// </param>
        /// <returns>
        /// Returns the name of the downloaded file stored in the local cache.
        /// </returns>
        public virtual string GetRemoteFile(Uri url, [MarshalAs(UnmanagedType.U1)] bool ignoreCache) {
            // Throws NotImplementedYet until a derived class overrides it; callers of the base
            // must expect that exception.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Override to upload a local file to the given URL.
        /// </summary>
        /// <param name="url">
        /// The URL to upload the file to.
        /// </param>
        /// <param name="localFile">
        /// The local file to upload.
        /// </param>
        public virtual void PutRemoteFile(Uri url, string localFile) {
            // Throws NotImplementedYet unless overridden.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// url is passed by reference, so an override hands its result back through it; the base
        /// throws NotImplementedYet.
        /// </summary>
        public virtual void GetUrl(ref Uri url, string localFile) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Determines whether the indicated path is a URL or not.
        /// </summary>
        /// <param name="filePath">
        /// Indicative of the path that you wish to test for being a URL.
        /// </param>
        /// <returns>
        /// Returns true if the path was determined to be a URL, false otherwise.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsUrl(String filePath) {
            // Throws rather than answering false, so the base cannot be used to test paths.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Demand loads an application.
        /// </summary>
        /// <param name="appName">
        /// A string containing the name of the application to load (extension .tx).
        /// </param>
        /// <param name="why">
        /// A bit-coded set of reasons for why you are loading the application (i.e. object class, registry match, DXF intercept, etc.).
        /// </param>
        /// <param name="printIt">
        /// A bit-coded variable indicating whether or not you wish for alert messages to be printed to the console.
        /// </param>
        /// <param name="asCmd">
        /// If true, the application is loaded as a result of having issued a command.
        /// </param>
        public virtual void LoadApplication(string appName, ApplicationLoadReasons why, [MarshalAs(UnmanagedType.U1)] bool printIt, [MarshalAs(UnmanagedType.U1)] bool asCmd) {}

        /// <summary>
        /// Stop the application, user hit stop or ESC.  This will only return true if the user has pressed ESCAPE or COMMAND-PERIOD since
        /// the last time UserBreak was called.
        /// </summary>
        /// <returns>
        /// Returns true if stop is requested, false otherwise.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
	    public virtual bool UserBreak() {
            // Throws by default instead of reporting no break, so anything polling for a break
            // needs an override.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        
        /// <summary>
        /// Creates a new Progress Meter, which is used by the application to give the user
        /// some indication that a long-running process is running.
        /// </summary>
        /// <returns>
        /// Returns a new ProgressMeter object.
        /// </returns>
        public virtual Runtime.ProgressMeter NewProgressMeter() { return null; }

        /// <summary>
        /// Alternate font name; defaults to the blank string.
        /// </summary>
        public virtual string AlternateFontName {
            // Each of these settings returns an empty string unless a host overrides it.
            get { return ""; }
        }
        
        public virtual string CompanyName {
            // Default identification text; hosts override it to report their own.
            get { return "Example CAD Consortium"; }
        }
        
        public virtual string Product {
            get { return "Teigha(R).NET for .dwg files"; }
        }
        
        /// <summary>
        /// Program name; defaults to the blank string.
        /// </summary>
        public virtual string Program {
            get { return ""; }
        }
        
        public virtual string FontMapFileName {
            get { return ""; }
        }
        
        public virtual string LocalRootFolder {
            get { return ""; }
        }
        
        /// <summary>
        /// A flavor enum value specifying the type of modeler environment.
        /// </summary>
        /// <seealso cref="ModelerFlavor"/>
        public virtual ModelerFlavor ModelerFlavor {
            // Defaults to the full modeler unless overridden.
            get { return ModelerFlavor.Full; }
        }
        
        public virtual string RegistryProductRootKey {
            get { return ""; }
        }
        
        public virtual string RoamableRootFolder {
            get { return ""; }
        }
        
        /// <summary>
        /// ReleaseMajorVersion defaults to 3.
        /// </summary>
        public virtual int ReleaseMajorVersion {
            // Read by VersionString, so changing it changes that string too.
            get { return 3; }
        }
        
        /// <summary>
        /// ReleaseMinorVersion defaults to 5.
        /// </summary>
        public virtual int ReleaseMinorVersion {
            get { return 5; }
        }
        
        /// <summary>
        /// Returns a string of the format: "[ReleaseMajorVersion].[ReleaseMinorVersion]"
        /// </summary>
        public virtual string VersionString {
            // Built from the two virtual properties, so overriding either changes it: with 3 and 5
            // it gives "3.5".
            get { return ReleaseMajorVersion + "." + ReleaseMinorVersion ; }
        }
    }

    internal partial class ImpHostApplicationServices : HostApplicationServices {
        /// <summary>
        /// Concrete subclass that lets a native host services object be wrapped directly, since the
        /// base is abstract.
        /// </summary>
        internal ImpHostApplicationServices(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
            base(unmanagedPointer, autoDelete) {}
    }
}
