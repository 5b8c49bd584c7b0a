/*
 * Checks how ADObjectNode.modifyProperty rewrites one incoming attribute value under a list of
 * import rules: Add wraps the value in a prefix and a suffix, Replace applies a regular
 * expression, and Build makes a new value from the object's other attributes. Node gives every
 * test the same small object with a chosen class, single-valued givenName and sn, and a two-valued
 * otherTelephone.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTiaLibrary;
using Xunit;
using Rule = AlteTiaLibrary.PolicyHandler.ADPropertyImport;

namespace AlteTia.Tests
{
    public class ImportRuleTests
    {
        private static ADObjectNode Node(string objectClass)
        {
            // The object lists two objectClass values, top and the given class, so a rule limited
            // to one class is checked against a multi-valued class attribute.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<object><objectClass><value>top</value><value>" + objectClass + "</value></objectClass>"
                + "<givenName><value>Anna</value></givenName><sn><value>Berg</value></sn>"
                + "<otherTelephone><value>1</value><value>2</value></otherTelephone></object>");
            return new ADObjectNode(doc.DocumentElement);
        }

        [Fact]
        public void AddReplaceAndBuildRulesChangeTheValue()
        {
            ADObjectNode user = Node("user");
            // The property is asked for as "Department" and the rule names "department", so the
            // property match ignores case here.
            Assert.Equal("x-Sales-y", user.modifyProperty("Department", "Sales", new List<Rule> { new Rule("department", "Add", "x-", "-y", "", "") }));
            // The pattern must match the whole value, and $1 brings its captured group into the
            // result: "Dept Sales" becomes "Team Sales".
            Assert.Equal("Team Sales", user.modifyProperty("department", "Dept Sales", new List<Rule> { new Rule("department", "Replace", "^Dept (.*)$", "Team $1", "", "") }));
            // With Build, each %name% is replaced by that attribute's value and the old value is
            // dropped, so givenName "." sn gives the result; the four-argument rule is limited to
            // the class user.
            Assert.Equal("Anna.Berg", user.modifyProperty("displayName", "old", new List<Rule> { new Rule("displayName", "Build", "%givenName%.%sn%", "user") }));
        }

        [Fact]
        public void RulesApplyInOrderOnlyToTheirPropertyAndClasses()
        {
            // Rules run in list order on the running value: "Corp" becomes "A-Corp" through Add,
            // then "B-Corp" through Replace; the department rule is skipped because it names
            // another property.
            List<Rule> rules = new List<Rule>
            {
                new Rule("company", "Add", "A-", "", "", "user"),
                new Rule("company", "Replace", "A-", "B-", "", "user"),
                new Rule("department", "Add", "never-", "", "", "user")
            };
            Assert.Equal("B-Corp", Node("user").modifyProperty("company", "Corp", rules));
            // A contact is not in the rules' class list, so all three rules are skipped and the
            // value comes back unchanged.
            Assert.Equal("Corp", Node("contact").modifyProperty("company", "Corp", rules));
        }

        [Fact]
        public void BuildDropsMultiValuedAttributesAndOddTemplatesEmptyTheValue()
        {
            ADObjectNode user = Node("user");
            // otherTelephone has two values, so its placeholder yields nothing and the result
            // keeps only the given name and the space.
            Assert.Equal("Anna ", user.modifyProperty("info", "old", new List<Rule> { new Rule("info", "Build", "%givenName% %otherTelephone%", "") }));
            // A template with an unmatched percent sign gives an empty value instead of the old
            // one.
            Assert.Equal("", user.modifyProperty("info", "old", new List<Rule> { new Rule("info", "Build", "%givenName", "") }));
        }
    }
}
