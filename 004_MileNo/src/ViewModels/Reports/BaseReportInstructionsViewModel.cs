/*
 * Base for report instruction screens that let the user pick up to four filter fields and turn
 * them into one SQL WHERE fragment with its parameters. Each selection slot stores a fresh
 * ReportFilterField built from the chosen entry, with copied operators, so edits to the slot's
 * field leave the FilterFields entry untouched. GetAdditionalWhereClause joins the non-null slots'
 * own WhereClause results with " and " in slot order and collects their parameters alongside.
 * ResetFilters clears the selections on the listed fields and empties all four slots. Subclasses
 * supply the report name and implement GetReport.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalviTo.Model;

namespace MileNo.ViewModels.Reports
{
    public abstract class BaseReportInstructionsViewModel : BaseReportViewModel
    {
        /// <summary>
        /// The four slot fields hold copies built in the setters, never the instances from
        /// FilterFields.
        /// </summary>
        private ReportFilterField _f1;
        private ReportFilterField _f2;
        private ReportFilterField _f3;
        private ReportFilterField _f4;

        private string _reportName;
        private bool _noSystem;
        private ObservableCollection<ReportFilterField> _filterFields;

        public string ReportName
        {
            get { return _reportName; }
            set
            {
                if (string.Equals(_reportName, value, System.StringComparison.Ordinal)) return;
                _reportName = value;
                RaisePropertyChanged("ReportName");
            }
        }

        public bool NoSystem
        {
            get { return _noSystem; }
            set
            {
                if (_noSystem == value) return;
                _noSystem = value;
                RaisePropertyChanged("NoSystem");
            }
        }

        public ObservableCollection<ReportFilterField> FilterFields
        {
            get { return _filterFields; }
            set
            {
                if (_filterFields == value) return;
                _filterFields = value;
                RaisePropertyChanged("FilterFields");
            }
        }

        /// <summary>
        /// Setting a field stores a new copy and raises SelectedFilterField1; setting null stores
        /// null without raising a notice.
        /// </summary>
        public ReportFilterField SelectedFilterField1
        {
            get
            {
                return _f1;
            }
            set
            {
                // The guard compares the incoming value against the stored copy, not against the
                // entry that copy was made from.
                if (_f1 == value) return;

                if (value != null)
                {
                    // Only OperatorText, Criteria1, Criteria2 and Operator are carried into each
                    // new operator; any other state on the source operators is not copied.
                    var operators = new List<ReportFilterOperator>(value.Operators.Select(o => new ReportFilterOperator
                    {
                        OperatorText = o.OperatorText,
                        Criteria1 = o.Criteria1,
                        Criteria2 = o.Criteria2,
                        Operator = o.Operator
                    }));

                    // The new field takes FilterText, SqlField, ParameterName and ControlType from
                    // the source plus the copied operator list.
                    var @field = new ReportFilterField(value.FilterText, value.SqlField, value.ParameterName, operators, value.ControlType);

                    _f1 = @field;

                    RaisePropertyChanged("SelectedFilterField1");
                }
                else
                {
                    _f1 = null;
                }
            }
        }

        /// <summary>
        /// Same copy rule as SelectedFilterField1 for the second slot; slots 3 and 4 repeat it.
        /// </summary>
        public ReportFilterField SelectedFilterField2
        {
            get
            {
                return _f2;
            }
            set
            {
                if (_f2 == value) return;
                if (value != null)
                {
                    var operators = new List<ReportFilterOperator>(value.Operators.Select(o => new ReportFilterOperator
                    {
                        OperatorText = o.OperatorText,
                        Criteria1 = o.Criteria1,
                        Criteria2 = o.Criteria2,
                        Operator = o.Operator
                    }));

                    var @field = new ReportFilterField(value.FilterText, value.SqlField, value.ParameterName, operators, value.ControlType);

                    _f2 = @field;

                    RaisePropertyChanged("SelectedFilterField2");
                }
                else
                {
                    _f2 = null;
                }
            }
        }

        public ReportFilterField SelectedFilterField3
        {
            get
            {
                return _f3;
            }
            set
            {
                if (_f3 == value) return;

                if (value != null)
                {
                    var operators = new List<ReportFilterOperator>(value.Operators.Select(o => new ReportFilterOperator
                    {
                        OperatorText = o.OperatorText,
                        Criteria1 = o.Criteria1,
                        Criteria2 = o.Criteria2,
                        Operator = o.Operator
                    }));

                    var @field = new ReportFilterField(value.FilterText, value.SqlField, value.ParameterName, operators, value.ControlType);

                    _f3 = @field;

                    RaisePropertyChanged("SelectedFilterField3");
                }
                else
                {
                    _f3 = null;
                }
            }
        }

        public ReportFilterField SelectedFilterField4
        {
            get
            {
                return _f4;
            }
            set
            {
                if (_f4 == value) return;

                if (value != null)
                {
                    var operators = new List<ReportFilterOperator>(value.Operators.Select(o => new ReportFilterOperator
                    {
                        OperatorText = o.OperatorText,
                        Criteria1 = o.Criteria1,
                        Criteria2 = o.Criteria2,
                        Operator = o.Operator
                    }));

                    var @field = new ReportFilterField(value.FilterText, value.SqlField, value.ParameterName, operators, value.ControlType);

                    _f4 = @field;

                    RaisePropertyChanged("SelectedFilterField4");
                }
                else
                {
                    _f4 = null;
                }
            }
        }

        /// <summary>
        /// Clears operator, selection criteria and both condition values on every FilterFields
        /// entry, then empties the four slots; a null FilterFields skips only the first part.
        /// </summary>
        public void ResetFilters()
        {
            if (FilterFields != null)
            {
                foreach (var filter in FilterFields)
                {
                    filter.SelectedOperator = null;
                    filter.SelectedSelectionCriteria = null;
                    filter.ConditionValue1 = null;
                    filter.ConditionValue2 = null;
                }
            }

            SelectedFilterField1 = null;
            SelectedFilterField2 = null;
            SelectedFilterField3 = null;
            SelectedFilterField4 = null;
        }

        /// <summary>
        /// Slots are read in order 1 to 4 and empty slots are skipped, so with only slots 1 and 3
        /// holding fields whose clauses are "A" and "B" the result is "A and B", with slot 1's
        /// parameters before slot 3's; with no slots set it is an empty clause and an empty
        /// parameter list.
        /// </summary>
        protected ParamWithWhereClause GetAdditionalWhereClause()
        {
            var paramsWithValues = new List<ParamWithValue>();

            var additionalWhere = string.Empty;

            additionalWhere = GetWhereClauseFromSelectedFilter(additionalWhere, SelectedFilterField1,paramsWithValues);
            additionalWhere = GetWhereClauseFromSelectedFilter(additionalWhere, SelectedFilterField2,paramsWithValues);
            additionalWhere = GetWhereClauseFromSelectedFilter(additionalWhere, SelectedFilterField3,paramsWithValues);
            additionalWhere = GetWhereClauseFromSelectedFilter(additionalWhere, SelectedFilterField4, paramsWithValues);
            
            var model = new ParamWithWhereClause
            {
                ParamWithValue = paramsWithValues,
                WhereClause = additionalWhere
            };

            return model;
        }

        private string GetWhereClauseFromSelectedFilter(string currentWhere, ReportFilterField field,
            List<ParamWithValue> paramsWithValues)
        {
            if (field != null)
            {
                // Reads the field's WhereClause property once and takes both its text and its
                // parameter list from that one result.
                var paramWithWhere = field.WhereClause;

                // " and " is added only when something is already present, so the first clause has
                // no leading connector.
                currentWhere += (currentWhere.Length > 0 ? " and " : "") + paramWithWhere.WhereClause;
                paramsWithValues.AddRange(paramWithWhere.ParamWithValue);
            }
            return currentWhere;
        }


        /// <summary>
        /// Each concrete report builds its report view model from the database path and unit key.
        /// </summary>
        public abstract BaseReportViewModel GetReport(string dbpath, string unitKey);
        /// <summary>
        /// Protected so only subclasses construct it, each naming its report.
        /// </summary>
        protected BaseReportInstructionsViewModel(string reportName)
        {
            ReportName = reportName;
        }
    }
}
