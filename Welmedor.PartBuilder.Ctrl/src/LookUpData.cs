/*
 * Supplies fixed lookup lists that pair a text from CtrlResources with an integer value, for
 * filling selection lists. Each list is built the first time its property is read and then cached
 * in a static field, so every caller shares the same List instance and a change made by one is
 * seen by all. The resource texts are read only at that first access, so a cached list keeps the
 * texts it was built with.
 */
using System.Collections.Generic;
using Extensions;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 查询数据
    /// </summary>
    public static class LookUpData
    {
        #region 数据元素Combox加载数据
        /// <summary>
        /// Cache for ListYesNo; stays null until the property is first read.
        /// </summary>
        private static List<LookUpObj> listYesNo;
        /// <summary>
        /// 是与否
        /// </summary>
        public static List<LookUpObj> ListYesNo
        {
            get
            {
                // Builds two entries in order: String2 with value 1, then String77 with value 0.
                if (listYesNo == null)
                {
                    listYesNo = new List<LookUpObj>();
                    LookUpObj objYes = new LookUpObj();
                    objYes.ObjDisp = CtrlResources.String2;
                    objYes.ObjValue = 1;
                    listYesNo.Add(objYes);

                    LookUpObj objNo = new LookUpObj();
                    objNo.ObjDisp = CtrlResources.String77;
                    objNo.ObjValue = 0;
                    listYesNo.Add(objNo);
                }
                return listYesNo;
            }
        }

        private static List<LookUpObj> listParaType;
        /// <summary>
        /// 参数类型
        /// </summary>
        public static List<LookUpObj> ListParaType
        {
            get
            {
                // Puts value 0 (String78) first and value 1 (String79) second, the reverse of the
                // value order in ListYesNo.
                if (listParaType == null)
                {
                    listParaType = new List<LookUpObj>();
                    LookUpObj objVarParam = new LookUpObj();
                    objVarParam.ObjDisp = CtrlResources.String78;
                    objVarParam.ObjValue = 0;
                    listParaType.Add(objVarParam);

                    LookUpObj objFixParam = new LookUpObj();
                    objFixParam.ObjDisp = CtrlResources.String79;
                    objFixParam.ObjValue = 1;
                    listParaType.Add(objFixParam);
                }
                return listParaType;
            }
        }

        private static List<LookUpObj> listPointType;
        /// <summary>
        /// 实体状态
        /// </summary>
        public static List<LookUpObj> ListPointType
        {
            get
            {
                // Built like ListParaType: String80 with 0, then String81 with 1.
                if (listPointType == null)
                {
                    listPointType = new List<LookUpObj>();
                    LookUpObj objUnvisible = new LookUpObj();
                    objUnvisible.ObjDisp = CtrlResources.String80;
                    objUnvisible.ObjValue = 0;
                    listPointType.Add(objUnvisible);

                    LookUpObj objVisible = new LookUpObj();
                    objVisible.ObjDisp = CtrlResources.String81;
                    objVisible.ObjValue = 1;
                    listPointType.Add(objVisible);
                }
                return listPointType;
            }
        }
        #endregion
    }
}
