// Stand-in for Crystal Reports' report data definition (CrystalDecisions.CrystalReports.Engine):
// the formula fields a report declares, whose text the DorneRo print code sets by name.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class DataDefinition
    {
        internal DataDefinition(FormulaFieldDefinitions formulaFields)
        {
            FormulaFields = formulaFields;
        }

        public FormulaFieldDefinitions FormulaFields { get; }
    }

    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> fields = new List<FormulaFieldDefinition>();

        internal void Add(FormulaFieldDefinition field) => fields.Add(field);

        internal void Clear() => fields.Clear();

        public IEnumerator<FormulaFieldDefinition> GetEnumerator() => fields.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class FieldDefinition
    {
        internal FieldDefinition(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        /// <summary>The field as a report formula refers to it, e.g. {@TOTAL}.</summary>
        public string FormulaName => "{@" + Name + "}";
    }

    public class FormulaFieldDefinition : FieldDefinition
    {
        internal FormulaFieldDefinition(string name) : base(name)
        {
        }

        public string Text { get; set; } = "";
    }
}
