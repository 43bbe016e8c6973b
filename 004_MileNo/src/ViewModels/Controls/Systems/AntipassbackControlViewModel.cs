/*
 * Holds a unit's antipassback settings for binding: a unit key, a timed duration in minutes and a
 * flag that turns that duration on. Each setter returns early when the new value equals the stored
 * one, so change notifications fire only on real changes.
 */
using System;
using GalaSoft.MvvmLight;

namespace MileNo.ViewModels.Controls.Systems
{
    public class AntipassbackControlViewModel : BaseViewModel
    {
        public AntipassbackControlViewModel()
        {
        }

        private string _unitKey;
        public string UnitKey
        {
            get { return _unitKey; }
            set
            {

                // Ordinal comparison means keys that differ only in case count as a change and are
                // stored and announced.
                if (string.Equals(_unitKey, value, StringComparison.Ordinal)) return;
                _unitKey = value;
                RaisePropertyChanged("UnitKey", false);
            }
        }

        private uint _timedDurationInMinutes;
        /// <summary>
        /// Being unsigned, the duration cannot go below zero; 0 is stored and announced like any
        /// other value.
        /// </summary>
        public uint TimedDurationInMinutes
        {
            get
            {
                return _timedDurationInMinutes;
            }
            set
            {
                if (_timedDurationInMinutes == value)
                {
                    return;
                }
                _timedDurationInMinutes = value;
                RaisePropertyChanged("TimedDurationInMinutes");
            }
        }

        private bool _timedDurationIsEnabled;
        public bool TimedDurationIsEnabled
        {
            get
            {
                return _timedDurationIsEnabled;
            }
            set
            {
                if (_timedDurationIsEnabled == value)
                {
                    return;
                }
                _timedDurationIsEnabled = value;
                RaisePropertyChanged("TimedDurationIsEnabled");
            }
        }
    }
}
