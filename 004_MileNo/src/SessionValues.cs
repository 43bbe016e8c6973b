/*
 * Holds one user session's token, user name, start and end dates, roles and facility ids, plus two
 * display flags; it stores values only and enforces no rules between them.
 */
using System;
using System.Collections.Generic;
using MileNo.Enums;

namespace MileNo
{
    public class SessionValues
    {
        public string Token { get; set; }
        public string UserName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IEnumerable<Roles> Roles { get; set; }
        public IEnumerable<string> FacilityIds { get; set; }
        public bool ShowSplashScreen { get; set; }
        public bool ShowAdvancedViewModalConfirmation { get; set; }
    }
}
