using Android.App;
using Android.Content;
using System;

namespace ZenmeLix
{
    public class DatePickerDialogFragment : DialogFragment
    {
        private readonly Context _context;
        private DateTime _date;
        private readonly DatePickerDialog.IOnDateSetListener _listener;

        public DatePickerDialogFragment() : this(null, DateTime.Now, null)
        {
        }

        public DatePickerDialogFragment(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
        }

        public override Dialog OnCreateDialog(Android.OS.Bundle savedState)
        {
            var dialog = new DatePickerDialog(_context ?? Activity, _listener, _date.Year, _date.Month - 1, _date.Day);
            return dialog;
        }
    }
}
