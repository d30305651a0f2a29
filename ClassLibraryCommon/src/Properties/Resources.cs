/*
 * Gives typed access to the assembly's embedded resources. The ResourceManager is created on first
 * use and then reused, and SCBMessage looks up its image by name on each read, returning null if
 * that name is absent.
 */
namespace ClassLibraryCommon.Properties {
    
    
    /// <summary>
    /// 强类型资源类，读取嵌入的 ClassLibraryCommon.Properties.Resources.resources。
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ClassLibraryCommon.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap SCBMessage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SCBMessage")));
            }
        }
    }
}
