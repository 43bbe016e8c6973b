/*
 * Holds the path to a facility database file and derives from it a Jet OLE DB connection string,
 * which subclasses pass to their repositories.
 */
using MileNoCom;
using RalviTo.Model;
using MileNo.Providers;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using System.Windows;

namespace MileNo.Providers
{
    public abstract class BaseFacilityDataProvider : IFacilityDataProvider
    {
        protected string _connectionString;
        private string _databasePath;

        public string DatabasePath {
            get { return _databasePath; }
            set {
                _databasePath = value;
                // The connection string is rebuilt on every set, so DatabasePath must be set
                // before any repository call; until then it is null.
                _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", _databasePath);
            }
        }
    }
}
