using System.CodeDom.Compiler;
using System.Diagnostics;
[DebuggerNonUserCode()]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Messages
{
	private static System.Resources.ResourceManager resourceMan;
	private static System.Globalization.CultureInfo resourceCulture;

	internal Messages()
	{
	}

	internal static System.Resources.ResourceManager GetResourceManager()
	{
		if (ReferenceEquals(resourceMan, null))
		{
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(StringTable.GetString(995281065), typeof(Messages).Assembly);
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
