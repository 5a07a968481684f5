/*
 * Keeps one shared instance that holds the last token, the registration data and a timestamp.
 * These are exposed through static properties, each of which calls GetInstance, and GetInstance
 * creates the instance on first use.
 */
using System;
using System.Runtime.CompilerServices;

namespace belbebex.pos.web.token
{
    public class TakenInfo
    {
        private static TakenInfo _instance;
        private Taken _taken;
        private PosRegister _posRegister;
        /// <summary>
        /// Stays DateTime.MinValue until a caller sets TakenDateTime.
        /// </summary>
        private DateTime _takenDateTime;
        public static Taken TakenEd
        {
            get { return GetInstance()._taken; }
            set { GetInstance()._taken = value; }
        }

        public static PosRegister PosRegisterEd
        {
            get { return GetInstance()._posRegister; }
            set { GetInstance()._posRegister = value; }
        }

        public static DateTime TakenDateTime
        {
            get { return GetInstance()._takenDateTime; }
            set { GetInstance()._takenDateTime = value; }
        }

        /// <summary>
        /// Synchronized on a static method locks on the type, so concurrent first calls still
        /// create a single instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public static TakenInfo GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TakenInfo();

            }
            return _instance;
        }
    }
}
