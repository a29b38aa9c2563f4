/*
 * One editable name/value pair of a figure, with validation for WPF through IDataErrorInfo: the
 * binding asks the indexer about the "Value" column and shows any non-empty string returned as the
 * error. Rules depend on PropertyName; names outside the listed groups get no check, and Error
 * returning null reports no whole-object error.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace PainterGL
{
    public class FigureProperty : IDataErrorInfo
    {
        private string propertyValue;

        public string this[string columnName]
        {
            get
            {
                string error = string.Empty;
                switch (columnName)
                {
                    case "Value":
                        if (PropertyName == "X" || PropertyName == "Y" || PropertyName == "X1" || PropertyName == "Size"
                                        || PropertyName == "Y1" || PropertyName == "X2" || PropertyName == "Y2" || PropertyName == "ScaleX"
                                        || PropertyName == "ScaleY" || PropertyName == "Angle1" || PropertyName == "Angle2"
                                        || PropertyName == "A" || PropertyName == "B" || PropertyName == "FontSize")
                        {
                            // Accepts an optional minus, optional digits and a dot, then at least
                            // one digit: "-1.5", ".5" and "3" pass; "1.", "+2" and "1e3" fail.
                            Regex intOrFloatNumber = new Regex(@"^[-]?([0-9]*[.])?[0-9]+$");
                            // Value is not null-checked in this branch, and Regex.IsMatch throws
                            // ArgumentNullException on null.
                            if (!intOrFloatNumber.IsMatch(Value))
                            {
                                error = "Должен быть float или int";
                            }
                        }
                        else if (PropertyName == "ZIndex")
                        {
                            // Same pattern without the minus, so "0" and "2.5" pass and "-1"
                            // fails.
                            Regex unsignedIntOrFloatNumber = new Regex(@"^([0-9]*[.])?[0-9]+$");
                            if (!unsignedIntOrFloatNumber.IsMatch(Value))
                            {
                                error = "Должен быть неотрицательный float или int!";
                            }
                        }
                        else if (PropertyName == "PointsCount" || PropertyName == "StrokeThickness" || PropertyName == "Width" || PropertyName == "Height"
                            || PropertyName == "CountX" || PropertyName == "CountY")
                        {
                            // Digits only, so "0" passes even though the message asks for a
                            // positive number.
                            Regex unsignedInteger = new Regex(@"^[0-9]+$");
                            if (!unsignedInteger.IsMatch(Value))
                            {
                                error = "Должно быть целое положительное число!";
                            }
                        }
                        else if (PropertyName == "Rotate")
                        {
                            Regex intOrFloat = new Regex(@"^[-]?([0-9]*[.])?[0-9]+$");
                            // Three numbers separated by exactly one whitespace character each,
                            // e.g. "0 0 0" or "-90 1.5 0"; "0  0 0" with two spaces fails.
                            Regex three = new Regex(@"^[-]?([0-9]*[.])?[0-9]+\s[-]?([0-9]*[.])?[0-9]+\s[-]?([0-9]*[.])?[0-9]+$");
                            bool b1 = intOrFloat.IsMatch(Value);
                            bool b2 = three.IsMatch(Value);
                            if (!b1 && !b2)
                            {
                                error = "Или 1 целое или float значение, или 3 таких же.";
                            }
                        }
                        break;
                    case "PointsCount":
                        // Only this column guards against a null Value before matching.
                        if (Value != null)
                        {
                            Regex unsignedInteger = new Regex(@"^[0-9]+$");
                            if (!unsignedInteger.IsMatch(Value))
                            {
                                error = "Должно быть целое положительное число!";
                            }
                        }
                        break;
                }
                return error;
            }
        }

        public string RussianPropertyName { get; set; }
        public string PropertyName { get; set; }
        public string Value
        {
            get
            {
                return propertyValue;
            }
            // Plain storage with no change notification; validation runs when the binding queries
            // the indexer, not here.
            set
            {
                this.propertyValue = value;
            }
        }

        public string Error => null;
    }
}
