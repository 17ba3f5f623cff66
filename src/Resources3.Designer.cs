using System.CodeDom.Compiler;
using System.Diagnostics;
[DebuggerNonUserCode()]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Resources3
{
	private static System.Resources.ResourceManager resourceMan;
	private static System.Globalization.CultureInfo resourceCulture;

	internal Resources3()
	{
	}

	internal static System.Resources.ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(StringTable.GetString(995281225), typeof(Resources3).Assembly);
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

	internal static string GetLocalizedText()
	{
		return GetResourceManager().GetString(StringTable.GetString(995281259), resourceCulture);
	}

	internal static string GetLocalizedMessage()
	{
		return GetResourceManager().GetString(StringTable.GetString(995281273), resourceCulture);
	}
}
