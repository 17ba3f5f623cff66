using Xunit;

public class CompactHeaderNamesTests
{
    [Fact]
    public void EveryCompactNameExpandsBackToItsFullName()
    {
        int[] compactNameIds =
        {
            995280290, 995286793, 995280325, 995280349, 995287025, 995280341, 995278991,
            995280143, 995286809, 995279223, 995280146, 995280189, 995280219, 995280253,
            995286785, 995280023, 995286801, 995280075, 995280111, 995280112
        };
        foreach (int id in compactNameIds)
        {
            string compact = StringTable.Get(id);
            string fullName = CompactHeaderNames.ToFullName(compact);

            Assert.NotEqual(compact, fullName);
            Assert.Equal(compact, CompactHeaderNames.ToCompactName(" " + fullName.ToUpper() + " "));
        }
    }
}
