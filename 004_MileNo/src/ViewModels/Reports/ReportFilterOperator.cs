/*
 * Supplies the comparison choices offered for report filters. Each instance pairs display text
 * with an SQL condition template in which {0} stands for the field and {1} and {2} for values; {2}
 * appears only in the between forms. Private builders produce the equality and range templates.
 * The public list methods assemble them into fresh collections for each data kind: numbers,
 * strings, dates, times and dates held as text.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

#endregion

namespace MileNo.ViewModels.Reports
{
    public class ReportFilterOperator : ViewModelBaseOverride
    {
        /// <summary>
        /// Sets the base-class flag before any property is assigned, including those set in the
        /// object initializers below.
        /// </summary>
        public ReportFilterOperator() { this.DoNotSendViewModelPropertyChanged = true; }

        #region Properties

        /// <summary>
        /// Text shown for the choice, such as "is between".
        /// </summary>
        private string _operatorText;
        public string OperatorText
        {
            get { return this._operatorText; }
            set
            {
                // Ordinal comparison means only an exact match suppresses the notification; a
                // change in letter case still raises it.
                if (string.Equals(this._operatorText, value, StringComparison.Ordinal)) return;
                this._operatorText = value;
                this.RaisePropertyChanged("OperatorText");
            }
        }

        /// <summary>
        /// Condition template; {0}, {1} and {2} are placeholders, not values.
        /// </summary>
        private string _operator;
        public string Operator
        {
            get { return this._operator; }
            set
            {
                if (string.Equals(this._operator, value, StringComparison.Ordinal)) return;
                this._operator = value;
                this.RaisePropertyChanged("Operator");
            }
        }

        private string _criteria1;
        public string Criteria1
        {
            get { return this._criteria1; }
            set
            {
                if (string.Equals(this._criteria1, value, StringComparison.Ordinal)) return;
                this._criteria1 = value;
                this.RaisePropertyChanged("Criteria1");
            }
        }

        private string _criteria2;
        public string Criteria2
        {
            get { return this._criteria2; }
            set
            {
                if (string.Equals(this._criteria2, value, StringComparison.Ordinal)) return;
                this._criteria2 = value;
                this.RaisePropertyChanged("Criteria2");
            }
        }

        #endregion

        #region common operators

        /// <summary>
        /// Only these two templates take queryCharacter. Every '|' is replaced by it, so the
        /// default empty string just drops the pipes ("{0} = {1}"), while "#" yields "{0} = #{1}#",
        /// the Access date literal delimiter. The not-equal form adds "or {0} is null" so that rows
        /// with no value count as not equal.
        /// </summary>
        private static IEnumerable<ReportFilterOperator> EqualityOperators(string queryCharacter = "")
        {
            yield return new ReportFilterOperator()
            {
                OperatorText = "equal",
                Operator = "{0} = |{1}|".Replace("|", queryCharacter)
            };
            yield return new ReportFilterOperator()
            {
                OperatorText = "does not equal",
                Operator = "{0} <> |{1}| or {0} is null".Replace("|", queryCharacter)
            };
        }

        /// <summary>
        /// Yields eight operators: the two equality forms, given the same delimiter, followed by
        /// six range comparisons whose templates never include a delimiter, whatever queryCharacter
        /// is.
        /// </summary>
        private static IEnumerable<ReportFilterOperator> ValueComparisonOperators(string queryCharacter = "")
        {
            foreach (ReportFilterOperator oper in ReportFilterOperator.EqualityOperators(queryCharacter))
                yield return oper;

            yield return new ReportFilterOperator()
            {
                OperatorText = "is greater than",
                Operator = "{0} > {1}"
            };
            yield return new ReportFilterOperator()
            {
                OperatorText = "is greater than or equal to",
                Operator = "{0} >= {1}"
            };
            yield return new ReportFilterOperator()
            {
                OperatorText = "is less than",
                Operator = "{0} < {1}"
            };
            yield return new ReportFilterOperator()
            {
                OperatorText = "is less than or equal to",
                Operator = "{0} <= {1}"
            };
            // This template and the next are the only ones in this builder that use {2}, the
            // second bound of the Between range.
            yield return new ReportFilterOperator()
            {
                OperatorText = "is between",
                Operator = "{0} Between {1} And {2}"
            };
            yield return new ReportFilterOperator()
            {
                OperatorText = "is not between",
                Operator = "{0} Not Between {1} And {2}"
            };
        }

        #endregion

        #region operator lists

        /// <summary>
        /// Every call builds new instances, so each filter field gets its own operator objects, and
        /// values set on one field's choice do not appear on another's.
        /// </summary>
        public static ObservableCollection<ReportFilterOperator> NumericOperators()
        {
            var explist = new List<ReportFilterOperator>();
            explist.AddRange(ReportFilterOperator.ValueComparisonOperators());
            return new ObservableCollection<ReportFilterOperator>(explist);
        }

        public static ObservableCollection<ReportFilterOperator> StringOperators()
        {
            var explist = new List<ReportFilterOperator>();
            explist.AddRange(ReportFilterOperator.EqualityOperators());
            var beginsWith = new ReportFilterOperator()
            {
                OperatorText = "begins with",
                Operator = "{0} like {1} + '%'"
            };
            var notBeginsWith = new ReportFilterOperator()
            {
                OperatorText = "does not begin with",
                Operator = "{0} not like {1} + '%'"
            };
            explist.Add(beginsWith);
            explist.Add(notBeginsWith);
            var endsWith = new ReportFilterOperator()
            {
                OperatorText = "ends with",
                Operator = "{0} like '%' + {1}"
            };
            var notEndsWith = new ReportFilterOperator()
            {
                OperatorText = "does not end with",
                Operator = "{0} not like '%' + {1}"
            };
            explist.Add(endsWith);
            explist.Add(notEndsWith);
            var contains = new ReportFilterOperator()
            {
                OperatorText = "contains",
                Operator = "{0} like '%' + {1} + '%'"
            };
            var doesNotContain = new ReportFilterOperator()
            {
                OperatorText = "does not contain",
                Operator = "{0} not like '%' + {1} + '%'"
            };
            explist.Add(contains);
            explist.Add(doesNotContain);
            return new ObservableCollection<ReportFilterOperator>(explist);
        }

        /// <summary>
        /// Same eight operators as NumericOperators, but "#" wraps the value only in the equal and
        /// not-equal templates.
        /// </summary>
        public static ObservableCollection<ReportFilterOperator> DateOperators()
        {
            var explist = new List<ReportFilterOperator>();
            explist.AddRange(ReportFilterOperator.ValueComparisonOperators("#"));
            return new ObservableCollection<ReportFilterOperator>(explist);
        }

        /// <summary>
        /// Written out instead of built from ValueComparisonOperators. No delimiter appears
        /// anywhere, and this not-equal form has no null clause, so rows with an empty time do not
        /// match it.
        /// </summary>
        public static ObservableCollection<ReportFilterOperator> TimeOperators()
        {
            var explist = new List<ReportFilterOperator>()
            {
                new ReportFilterOperator()
                {
                    OperatorText = "equal",
                    Operator = "{0} = {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "does not equal",
                    Operator = "{0} <> {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is greater than",
                    Operator = "{0} > {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is greater than or equal to",
                    Operator = "{0} >= {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is less than",
                    Operator = "{0} < {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is less than or equal to",
                    Operator = "{0} <= {1}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is between",
                    Operator = "{0} Between {1} And {2}"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is not between",
                    Operator = "{0} Not Between {1} And {2}"
                }
            };
            return new ObservableCollection<ReportFilterOperator>(explist);
        }

        /// <summary>
        /// For dates stored as text, both sides pass through Access's DateValue so that the values
        /// compare as dates rather than as strings; equal, for example, becomes DateValue({0}) =
        /// DateValue({1}). The not-equal form here also has no null clause.
        /// </summary>
        public static ObservableCollection<ReportFilterOperator> StringDateOperators()
        {
            var explist = new List<ReportFilterOperator>()
            {
                new ReportFilterOperator()
                {
                    OperatorText = "equal",
                    Operator = "DateValue({0}) = DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "does not equal",
                    Operator = "DateValue({0}) <> DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is greater than",
                    Operator = "DateValue({0}) > DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is greater than or equal to",
                    Operator = "DateValue({0}) >= DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is less than",
                    Operator = "DateValue({0}) < DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is less than or equal to",
                    Operator = "DateValue({0}) <= DateValue({1})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is between",
                    Operator = "DateValue({0}) Between DateValue({1}) And DateValue({2})"
                },
                new ReportFilterOperator()
                {
                    OperatorText = "is not between",
                    Operator = "DateValue({0}) Not Between DateValue({1}) And DateValue({2})"
                }
            };
            return new ObservableCollection<ReportFilterOperator>(explist);
        }

        #endregion
    }

}
