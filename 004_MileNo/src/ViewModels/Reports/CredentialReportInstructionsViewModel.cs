/*
 * Builds the filter choices for the credential report and turns the user's selections into a
 * report. Load fills FilterFields with four ReportFilterField objects, but only when a facility
 * with a real access system is selected. GetReport joins the WHERE fragments of up to four
 * selected filters into one clause with its parameters. It then runs the assigned-credential
 * query, and runs the unassigned query only when no selected filter uses the tenant-name
 * parameter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MileNo.Enums;
using MileNo.Providers;
using MileNo.ServiceModels;
using RalviTo.Model;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Reports
{
    public class CredentialReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        /// <summary>
        /// Parameter name of the Assigned To filter; UsingTenantParameter compares each selected
        /// filter against it to decide whether unassigned credentials are queried.
        /// </summary>
        private const string TenantNameParameter = "@tenantName";
        /// <summary>
        /// Set by GetReport to the number of rows in the report it builds.
        /// </summary>
        private int _rowCount;

        public CredentialReportInstructionsViewModel() : base(Properties.Resources.ReportName_Credential)
        {
            FilterFields = new ObservableCollection<ReportFilterField>();
        }

        public override void Load()
        {
            base.Load();

            // Clearing first means repeated Load calls replace the list rather than append to it,
            // and the list stays empty when the condition below fails.
            FilterFields.Clear();
            // An access system named "[no access systems]" gets no filters, the same as a missing
            // facility or a missing access system.
            if (CurrentFacility != null && CurrentFacility.SelectedAccessSystem != null &&
                CurrentFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]")
            {
                foreach (var filterField in GetFilterFields())
                {
                    FilterFields.Add(filterField);
                }
            }
        }

        /// <summary>
        /// Iterator: each enumeration builds fresh field objects, so no selections from an earlier
        /// Load are carried over.
        /// </summary>
        private IEnumerable<ReportFilterField> GetFilterFields()
        {
            // Credential type allows only equality; with SqlField CredentialType and parameter
            // @credType this format yields "CredentialType = @credType".
            var credentialTypeOperator = new ReportFilterOperator
            {
                OperatorText = "equal",
                Operator = "{0} = {1}"
            };

            // Each display text maps to the code sent as the parameter value, e.g. picking
            // Transmitter binds "2".
            var credTypeList = new List<ReportFilterSelectionCriteriaViewModel>();
            credTypeList.Add(new ReportFilterSelectionCriteriaViewModel
            {
                DisplayValue = "Vellalia 30-Bit Card",
                FieldValue = "0"
            });
            credTypeList.Add(new ReportFilterSelectionCriteriaViewModel
            {
                DisplayValue = "Standard 26-Bit Card",
                FieldValue = "1"
            });
            credTypeList.Add(new ReportFilterSelectionCriteriaViewModel
            {
                DisplayValue = "Transmitter",
                FieldValue = "2"
            });
            // Setting SelectionCriterias makes this field's WhereClause use the chosen list item's
            // FieldValue instead of typed text.
            var credentialTypeField = new ReportFilterField("Credential Type", "CredentialType", "@credType",
                new[] { credentialTypeOperator }, OperatorControlType.TextBox)
            {
                SelectionCriterias = new ObservableCollection<ReportFilterSelectionCriteriaViewModel>(credTypeList)
            };

            yield return credentialTypeField;

            yield return new ReportFilterField("Credential Number", "PINNo", "@pNo", ReportFilterOperator.NumericOperators(), OperatorControlType.TextBox);

            yield return new ReportFilterField("Facility Code", "FacilityCode", "@facCode", ReportFilterOperator.NumericOperators(), OperatorControlType.TextBox);

            // The SQL field is an expression that joins last, first and middle names with spaces
            // and trims the result, so string operators match against the whole name.
            yield return new ReportFilterField("Assigned To", "TRIM(LastName & ' ' & FirstName & ' ' & MiddleInitial)",
                TenantNameParameter, ReportFilterOperator.StringOperators(), OperatorControlType.TextBox);
        }

        /// <summary>
        /// Returns an empty clause and an empty parameter list when no filter is selected.
        /// </summary>
        private ParamWithWhereClause GetAdditionalWhereClause()
        {
            var parameters = new List<ParamWithValue>();
            var sb = string.Empty;
            // Filters 1 to 4 are added in order to both the text and the parameter list, so the
            // parameters follow the order of their placeholders.
            sb = GetWhereClauseFromSelectedFilter(sb, SelectedFilterField1, parameters);
            sb = GetWhereClauseFromSelectedFilter(sb, SelectedFilterField2, parameters);
            sb = GetWhereClauseFromSelectedFilter(sb, SelectedFilterField3, parameters);
            sb = GetWhereClauseFromSelectedFilter(sb, SelectedFilterField4, parameters);

            return new ParamWithWhereClause
            {
                ParamWithValue = parameters,
                WhereClause = sb
            };
        }

        private bool UsingTenantParameter()
        {
            if (SelectedFilterField1 != null && SelectedFilterField1.ParameterName == TenantNameParameter) return true;
            if (SelectedFilterField2 != null && SelectedFilterField2.ParameterName == TenantNameParameter) return true;
            if (SelectedFilterField3 != null && SelectedFilterField3.ParameterName == TenantNameParameter) return true;
            if (SelectedFilterField4 != null && SelectedFilterField4.ParameterName == TenantNameParameter) return true;
            return false;
        }

        /// <summary>
        /// Adds " and " only when text already exists: "" plus A gives "A", then adding B gives "A
        /// and B". A null field leaves both the text and the parameters unchanged.
        /// </summary>
        private string GetWhereClauseFromSelectedFilter(string currentWhere, ReportFilterField field, List<ParamWithValue> paramsWithValues)
        {
            if (field != null)
            {
                var fieldWhere = field.WhereClause;
                currentWhere += (currentWhere.Length > 0 ? " and " : string.Empty) + fieldWhere.WhereClause;
                paramsWithValues.AddRange(fieldWhere.ParamWithValue);
            }

            return currentWhere;
        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            var connectionString = DatabaseHelper.JetConnectionString(dbPath);

            var reportProvider = new ReportProvider(connectionString);

            var additionalWhereClause = GetAdditionalWhereClause();
            // The assigned and unassigned queries receive the same clause object.
            var assignedCredentials = reportProvider.GetAssignedCredentialReport(unitKey, additionalWhereClause);
            // Starts empty so the report still gets a non-null unassigned list when the query
            // below is skipped.
            ICollection<UnAssignedCredentialReportServiceModel> updAssignedCredentials = new List<UnAssignedCredentialReportServiceModel>();
            // When Assigned To is one of the filters, only assigned credentials are reported.
            if (!UsingTenantParameter()) {
                updAssignedCredentials = reportProvider.GetUnassingedCredentialReport(unitKey, additionalWhereClause);
            }
            var viewModel = new CredentialReportViewModel(assignedCredentials, updAssignedCredentials);
            _rowCount = viewModel.Credentials.Count();
            return viewModel;
        }
    }
}
