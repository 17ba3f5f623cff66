[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings {
    
    private static System.Resources.ResourceManager resourceManager;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
    internal ResourceStrings() {
    }
    
    internal static System.Resources.ResourceManager ResourceManager() {
        if (object.ReferenceEquals(ResourceStrings.resourceManager, null)) {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringTable.Get(995281633), typeof(ResourceStrings).Assembly);
            ResourceStrings.resourceManager = manager;
        }
        return ResourceStrings.resourceManager;
    }
    
    internal static System.Globalization.CultureInfo Culture() {
        return ResourceStrings.resourceCulture;
    }
    
    internal static void Culture(System.Globalization.CultureInfo culture) {
        ResourceStrings.resourceCulture = culture;
    }
}
