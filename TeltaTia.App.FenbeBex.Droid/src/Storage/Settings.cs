/*
 * Stores and reads typed values in the app's default shared preferences, choosing the preferences
 * call from the TypeCode of T. Supported types are bool, 16-, 32- and 64-bit integers, float,
 * double, string and DateTime; any other type throws NotSupportedException. DateTime is written as
 * a semicolon-separated string that Load parses back, so SaveOrUpdate and Load must keep the same
 * field order. Each write commits at once and returns whether the commit succeeded.
 */
using Android.App;
using Android.Preferences;
using TeltaTia.Storage.Interfaces;
using System;

namespace TeltaTia.App.FenbeBex.Droid.Storage
{
    public class Settings : ISettings
    {
        public bool SaveOrUpdate<T>(string key, T value)
        {
            // An empty key is rejected the same way as a null one.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // With no application context nothing can be stored, so the call returns false instead
            // of throwing.
            if (Application.Context == null)
            {
                return false;
            }

            using (var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context))
            {
                // The dispatch uses the static type T, not the runtime value, so an int passed as
                // T = object falls to default and throws.
                var typeCode = Type.GetTypeCode(typeof(T));
                switch (typeCode)
                {
                    case TypeCode.Boolean:
                    {
                        return preferences.Edit().PutBoolean(key, (bool) (object) value).Commit();
                    }
                    case TypeCode.Int16:
                    {
                        // Int16 values are widened into an int entry, so Load<short> reads them
                        // back through GetInt.
                        return preferences.Edit().PutInt(key, Convert.ToInt16(value)).Commit();
                    }
                    case TypeCode.Int32:
                    {
                        return preferences.Edit().PutInt(key, (int) (object) value).Commit();
                    }
                    case TypeCode.Int64:
                    {
                        return preferences.Edit().PutLong(key, (long) (object) value).Commit();
                    }
                    case TypeCode.Double:
                    case TypeCode.Single:
                    {
                        // Double and float both go to a float entry, so a double is narrowed to
                        // single precision when it is saved.
                        return preferences.Edit().PutFloat(key, Convert.ToSingle(value)).Commit();
                    }
                    case TypeCode.String:
                    {
                        return preferences.Edit().PutString(key, (string) (object) value).Commit();
                    }
                    case TypeCode.DateTime:
                    {
                        var date = (DateTime) (object) value;
                        // The fields are Day;Month;Year;Hour;Minute;Second with no padding, so
                        // milliseconds and DateTimeKind are not kept.
                        var dateSt = $"{date.Day};{date.Month};{date.Year};" +
                                     $"{date.Hour};{date.Minute};{date.Second}";
                        return preferences.Edit().PutString(key, dateSt).Commit();
                    }
                    default:
                        throw new NotSupportedException(typeof(T).Name + " is not a supported settings type");
                }
            }
        }

        public T Load<T>(string key)
        {
            // default(T) serves as the fallback: false or zero for the numeric and boolean types,
            // and DateTime.MinValue for dates.
            return Load(key, default(T));
        }

        public T Load<T>(string key, T defaultValue)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (Application.Context == null)
            {
                // A missing context throws here, whereas SaveOrUpdate and Remove return false in
                // that case.
                throw new NullReferenceException("Application.Context is null");
            }

            using (var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context))
            {
                var typeCode = Type.GetTypeCode(typeof(T));
                switch (typeCode)
                {
                    case TypeCode.Boolean:
                    {
                        // The default goes in with the same type, so a missing key returns it
                        // unchanged, and Convert.ChangeType turns the boxed result back into T.
                        return (T) Convert.ChangeType(preferences.GetBoolean(key, (bool) (object) defaultValue), typeof(T));
                    }
                    case TypeCode.Int16:
                    {
                        // A value saved from a short fits back through ChangeType, but an int
                        // outside the short range stored under the same key would make ChangeType
                        // throw OverflowException.
                        return (T) Convert.ChangeType(preferences.GetInt(key, Convert.ToInt16(defaultValue)), typeof(T));
                    }
                    case TypeCode.Int32:
                    {
                        return (T) Convert.ChangeType(preferences.GetInt(key, (int) (object) defaultValue), typeof(T));
                    }
                    case TypeCode.Int64:
                    {
                        return (T) Convert.ChangeType(preferences.GetLong(key, (long) (object) defaultValue), typeof(T));
                    }
                    case TypeCode.Double:
                    case TypeCode.Single:
                    {
                        // A value saved from a double comes back from the float entry, and
                        // ChangeType then widens it to double.
                        return (T) Convert.ChangeType(preferences.GetFloat(key, Convert.ToSingle(defaultValue)), typeof(T));
                    }
                    case TypeCode.String:
                    {
                       return (T)Convert.ChangeType(preferences.GetString(key, Convert.ToString(defaultValue)), typeof(T));
                    }
                    case TypeCode.DateTime:
                    {
                        // The default is turned into the same string form as a stored date, so a
                        // missing key goes through the same parsing path.
                        var defDate = Convert.ToDateTime(defaultValue);
                        var dateSt = $"{defDate.Day};{defDate.Month};{defDate.Year};" +
                                     $"{defDate.Hour};{defDate.Minute};{defDate.Second}";
                        var date = preferences.GetString(key, dateSt).Split(';');
                        // The indexes follow the stored layout in reverse: part 2 is the year,
                        // part 1 the month and part 0 the day, followed by the hour, minute and
                        // second.
                        return
                            (T) (object) new DateTime(Convert.ToInt32(date[2]), Convert.ToInt32(date[1]), Convert.ToInt32(date[0]), 
                                Convert.ToInt32(date[3]), Convert.ToInt32(date[4]), Convert.ToInt32(date[5]));
                    }
                    default:
                        throw new NotSupportedException(typeof(T).Name + " is not a supported settings type");
                }
            }
        }

        public bool Remove(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (Application.Context == null)
            {
                return false;
            }

            using (var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context))
            {
                // Remove and Commit run on a single editor, so the removal is written
                // synchronously before the result is returned.
                return preferences.Edit().Remove(key).Commit();
            }
        }
    }
}
