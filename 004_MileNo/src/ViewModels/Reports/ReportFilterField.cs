/*
 * Models one report filter row: a SQL field or expression, a parameter name, the operators on
 * offer, and the user's operator, typed values or list choice. The WhereClause property turns that
 * state into a SQL fragment by filling the selected operator's format string with the field and
 * parameter names. It also returns the parameter values to bind. Setters raise change notices for
 * the properties derived from them, so bound views refresh ShowCondition1, ShowCondition2,
 * ShowSelectionCriteria and WhereClause. One constructor takes an explicit operator list and
 * control type; the other derives both from an identifier string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MileNo.Enums;
using RalviTo.Model;

namespace MileNo.ViewModels.Reports
{
    public class ReportFilterField : ViewModelBaseOverride
    {
        /// <summary>
        /// Drives WhereClause and the Show flags; while it is null, this field yields no fragment.
        /// </summary>
        private ReportFilterOperator _selectedOperator;

        /// <summary>
        /// Backs ShowCondition1, which becomes true once an operator is picked on a field without a
        /// selection list.
        /// </summary>
        private bool _showCondition1;

        public ReportFilterField(string filterText, string sqlField, string parameterName, IEnumerable<ReportFilterOperator> filterOperator,
            OperatorControlType controlType = OperatorControlType.TextBox)
        {
            DoNotSendViewModelPropertyChanged = true;
            FilterText = filterText;
            SqlField = sqlField;
            ParameterName = parameterName;
            ShowCondition1 = false;
            ControlType = controlType;
            Operators = new ObservableCollection<ReportFilterOperator>(filterOperator);
        }

        /// <summary>
        /// Maps an identifier to the editor kind: the six listed values get a date picker, and any
        /// other value, null included, gets a text box.
        /// </summary>
        private OperatorControlType GetCotrolType(string rid)
        {
            switch (rid)
            {
                case "64":
                case "63":
                case "16":
                case "15":
				case "42":
				case "41":

                    return OperatorControlType.DatePicker;
                default:
                    return OperatorControlType.TextBox;
            }
        }

        /// <summary>
        /// Uses the same six values as GetCotrolType for date operators, so the editor and the
        /// operators agree; five more values get numeric operators and everything else gets string
        /// operators.
        /// </summary>
        private IEnumerable<ReportFilterOperator> GetOperators(string rid)
        {
            switch (rid)
            {
                case "64":
                case "63":
                case "16":
                case "15":
				case "42":
				case "41":
                    return ReportFilterOperator.DateOperators();
                case "51":
                case "5":
                case "40":
                case "54":
                case "61":
                    return ReportFilterOperator.NumericOperators();
                default:
                    return ReportFilterOperator.StringOperators();
            }
        }

        /// <summary>
        /// Unlike the other constructor, this one derives the control type and the operators from
        /// rid instead of taking them as arguments.
        /// </summary>
        public ReportFilterField(string filterText, string sqlField, string parameterName, string rid)
        {
            FilterText = filterText;
            SqlField = sqlField;
            ParameterName = parameterName;
            ShowCondition1 = false;
            ControlType = GetCotrolType(rid);
            Operators = new ObservableCollection<ReportFilterOperator>(GetOperators(rid));
        }

        private OperatorControlType _controlType;
        public OperatorControlType ControlType
        {
            get { return _controlType; }
            set
            {
                // Equality guards in the setters skip the change notice when the value is
                // unchanged.
                if (_controlType == value) return;
                _controlType = value;
                RaisePropertyChanged("ControlType");
            }
        }

        private string _filterText;

        public string FilterText
        {
            get { return _filterText; }
            set
            {
                if (string.Equals(_filterText, value)) return;
                _filterText = value;
                RaisePropertyChanged("FilterText");
            }
        }

        private string _sqlField;

        public string SqlField
        {
            get { return _sqlField; }
            set
            {
                if (string.Equals(_sqlField, value)) return;
                _sqlField = value;
                // WhereClause is computed, so every input that feeds it also raises the
                // WhereClause notice.
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("SqlField");
            }
        }

        private string _parameterName;

        public string ParameterName
        {
            get { return _parameterName; }
            set
            {
                if (string.Equals(_parameterName, value)) return;
                _parameterName = value;
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("ParameterName");
            }
        }

        public ParamWithWhereClause WhereClause
        {
            get
            {
                // Without an operator there is no fragment, and callers receive null.
                if (SelectedOperator == null) return null;

                // A list choice takes priority over typed values; when the list is shown but
                // nothing is chosen, control falls through to the ConditionValue1 path.
                if (ShowSelectionCriteria && SelectedSelectionCriteria != null)
                {
                    var where = string.Format(SelectedOperator.Operator, SqlField, ParameterName);
                    var paramWithValue = new ParamWithValue
                    {
                        ParameterName = ParameterName,
                        ParameterValue = SelectedSelectionCriteria.FieldValue
                    };
                    return new ParamWithWhereClause
                    {
                        ParamWithValue = new[] { paramWithValue },
                        WhereClause = where
                    };
                }
                // ShowCondition2 is false unless ShowCondition1 is set and the operator text
                // contains "between", so this branch covers single-value operators.
                if(!ShowCondition2)
                {
                    var where = string.Format(SelectedOperator.Operator, SqlField, ParameterName);
                    var paramWithValue = new ParamWithValue
                    {
                        ParameterName = ParameterName,
                        ParameterValue = ConditionValue1
                    };
                    return new ParamWithWhereClause
                    {
                        ParamWithValue = new[] {paramWithValue},
                        WhereClause = where
                    };
                }

                // The operator's third placeholder receives the parameter name with "2" appended,
                // e.g. @pNo and @pNo2, bound to ConditionValue1 and ConditionValue2 in that order.
                var sql = string.Format(SelectedOperator.Operator, SqlField, ParameterName, ParameterName + "2");
                var paramWithValue1 = new ParamWithValue
                {
                    ParameterName = ParameterName,
                    ParameterValue = ConditionValue1
                };
                var paramWithValue2 = new ParamWithValue
                {
                    ParameterName = ParameterName + "2",
                    ParameterValue = ConditionValue2
                };
                return new ParamWithWhereClause
                {
                    ParamWithValue = new[] { paramWithValue1, paramWithValue2 },
                    WhereClause = sql
                };
            }
        }

        /// <summary>
        /// Only replacing the whole collection through the setter raises a notice from this class.
        /// </summary>
        private ObservableCollection<ReportFilterOperator> _operators;
        public ObservableCollection<ReportFilterOperator> Operators
        {
            get { return _operators; }
            set
            {
                if (_operators == value) return;
                _operators = value;
                RaisePropertyChanged("Operators");
            }
        }

        public ReportFilterOperator SelectedOperator
        {
            get { return _selectedOperator; }
            set
            {
                if (_selectedOperator == value) return;
                _selectedOperator = value;
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("SelectedOperator");
                // Fields with a non-empty selection list keep ShowCondition1 as it is; on other
                // fields the first value box shows exactly when an operator is selected.
                if (SelectionCriterias != null && SelectionCriterias.Any())
                {
                    RaisePropertyChanged("ShowSelectionCriteria");
                }
                else
                {
                    ShowCondition1 = !(_selectedOperator == null);
                }

                // Raised every time because the ShowCondition1 setter stays silent when its value
                // does not change, while ShowCondition2 also depends on the operator text.
                RaisePropertyChanged("ShowCondition1");
                RaisePropertyChanged("ShowCondition2");
            }
        }

        public bool ShowCondition1
        {
            get
            {
                return _showCondition1;
            }
            set
            {
                if (_showCondition1 == value) return;
                _showCondition1 = value;
                // ShowCondition2 is derived from this flag, so its notice is raised here.
                RaisePropertyChanged("ShowCondition2");
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("ShowCondition1");
            }
        }

        public bool ShowCondition2
        {
            get
            {
                // True only for operators whose text contains "between" (case-sensitive) while the
                // first value box is shown.
                return _showCondition1 && SelectedOperator != null &&
                       SelectedOperator.OperatorText.Contains("between");
            }
        }

        private ObservableCollection<ReportFilterSelectionCriteriaViewModel> _selectionCriterias;
        public ObservableCollection<ReportFilterSelectionCriteriaViewModel> SelectionCriterias
        {
            get { return _selectionCriterias; }
            set
            {
                if (_selectionCriterias == value) return;
                _selectionCriterias = value;
                RaisePropertyChanged("ShowSelectionCriteria");
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("SelectionCriterias");
            }
        }

        /// <summary>
        /// Its FieldValue becomes the parameter value whenever the list is shown.
        /// </summary>
        private ReportFilterSelectionCriteriaViewModel _selectedSelectionCriteria;
        public ReportFilterSelectionCriteriaViewModel SelectedSelectionCriteria
        {
            get { return _selectedSelectionCriteria; }
            set
            {
                if (_selectedSelectionCriteria == value) return;
                _selectedSelectionCriteria = value;
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("SelectedSelectionCriteria");
            }
        }

        /// <summary>
        /// Requires an operator, so the list appears only after one is picked, which matches the
        /// order of checks in WhereClause.
        /// </summary>
        public bool ShowSelectionCriteria
        {
            get
            {
                return (SelectedOperator != null && SelectionCriterias != null && SelectionCriterias.Count > 0);
            }
        }

        /// <summary>
        /// Bound as the parameter value as a string; nothing here parses or checks it, whatever the
        /// control type.
        /// </summary>
        private string _conditionValue1;

        public string ConditionValue1
        {
            get { return _conditionValue1; }
            set
            {
                if (string.Equals(_conditionValue1, value)) return;
                _conditionValue1 = value;
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("ConditionValue1");
            }
        }

        /// <summary>
        /// Used only on the two-value path of WhereClause.
        /// </summary>
        private string _conditionValue2;

        public string ConditionValue2
        {
            get { return _conditionValue2; }
            set
            {
                if (string.Equals(_conditionValue2, value)) return;
                _conditionValue2 = value;
                RaisePropertyChanged("WhereClause");
                RaisePropertyChanged("ConditionValue2");
            }
        }
    }
}
