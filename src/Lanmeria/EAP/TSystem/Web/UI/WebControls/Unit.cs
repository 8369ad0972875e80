using System;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A length of the web-control namespace: ASP.NET's own unit, convertible both ways, so a
    /// control's Width and a column's width take either.
    /// </summary>
    [Serializable]
    public struct Unit
    {
        private readonly System.Web.UI.WebControls.Unit unit;

        public Unit(int value)
        {
            this.unit = new System.Web.UI.WebControls.Unit(value);
        }

        public Unit(double value)
        {
            this.unit = new System.Web.UI.WebControls.Unit(value);
        }

        public Unit(double value, UnitType type)
        {
            this.unit = new System.Web.UI.WebControls.Unit(value, (System.Web.UI.WebControls.UnitType)type);
        }

        public Unit(string value)
        {
            this.unit = new System.Web.UI.WebControls.Unit(value);
        }

        private Unit(System.Web.UI.WebControls.Unit unit)
        {
            this.unit = unit;
        }

        public double Value
        {
            get { return this.unit.Value; }
        }

        public UnitType Type
        {
            get { return (UnitType)this.unit.Type; }
        }

        public bool IsEmpty
        {
            get { return this.unit.IsEmpty; }
        }

        public override string ToString()
        {
            return this.unit.ToString();
        }

        public static implicit operator Unit(int value)
        {
            return new Unit(value);
        }

        /// <summary>
        /// A length as a page's markup writes it ("130px"), as the compiled markup assigns it.
        /// </summary>
        public static implicit operator Unit(string value)
        {
            return new Unit(value);
        }

        public static implicit operator Unit(System.Web.UI.WebControls.Unit unit)
        {
            return new Unit(unit);
        }

        public static implicit operator System.Web.UI.WebControls.Unit(Unit unit)
        {
            return unit.unit;
        }
    }
}
