/*
 * Models an evaluation payload: EvaluateScreen wraps an Evaldata that holds a score, a list of
 * comments and an Evalbranch with the branch's details, timestamps and picture paths.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    public class EvaluateScreen
    {
            /// <summary>
            /// Initialised so that data is not null on a new instance, though the setter can still
            /// assign null.
            /// </summary>
            private Evaldata mEvaldata = new Evaldata();
            public Evaldata data { get { return mEvaldata; } set { mEvaldata = value; } }
    }
   
    public class Evaldata
    {
        public int branchScore { get; set; }
        /// <summary>
        /// The comment list is not initialised and stays null until assigned.
        /// </summary>
        public List<string> comment { get; set; }
        public Evalbranch branch { get; set; }
        
    }

    public class Evalbranch
    {
        public string address { get; set; }
        public string branchType { get; set; }
        public string business { get; set; }
        public string businessLicensePath { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Nullable, so a missing commercial type stays distinct from zero.
        /// </summary>
        public int? commercialType { get; set; }
        public string contacts { get; set; }
        /// <summary>
        /// The non-nullable dates hold DateTime.MinValue until set.
        /// </summary>
        public DateTime createAt { get; set; }
        public string createBy { get; set; }
        public bool deleted { get; set; }
        public DateTime endTakeoutTime { get; set; }
        public DateTime startTakeoutTime { get; set; }
        public string customPictureOne { get; set; }
        public string customPictureTwo { get; set; }

        public string healthCertificatePath { get; set; }
       
        public DateTime lastUpdateAt { get; set; }
        public string lastUpdateBy { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
    }
}
