using System.CodeDom.Compiler;
using System.Diagnostics;
[DebuggerNonUserCode()]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Strings
{
	private static System.Resources.ResourceManager resourceMan;
	private static System.Globalization.CultureInfo resourceCulture;

	internal Strings()
	{
	}

	internal static System.Resources.ResourceManager GetResourceManager()
	{
		if (ReferenceEquals(resourceMan, null))
		{
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(StringTable.GetString(995281027), typeof(Strings).Assembly);
			resourceMan = resourceManager;
		}
		return resourceMan;
	}

	internal static System.Globalization.CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(System.Globalization.CultureInfo value)
	{
		resourceCulture = value;
	}
}
