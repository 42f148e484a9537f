/*
 * Builds one pad solid at a given point: it reads sizes and angles from the numeric dictionary,
 * lofts a cylinder between two circles, and deletes the circles afterwards. It then turns the
 * solid about Z, moves it from the origin to the point (x, y, z), and stores every string and
 * numeric entry on it as XData. Finally it colours the solid from the "color" string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MainFormWithIterface;
using Mrx.Plugin;
using System.Web.UI.WebControls;
using Point = Mrx.Plugin.Point;

namespace DrawMethod_ZSD_ZJ_Z_DZ
{
    /// <summary>
    /// 此插件主要用于绘制柱势点直径座。
    /// </summary>
    public class DrawMethod_ZSD_ZJ_Z_DZ : IDrawMethod//柱势点柱径座
    {
        /// <summary>
        /// Returns the key "ZSD_ZJ_Z_DZ" paired with the delegate that draws the solid.
        /// </summary>
        public (string[] name, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> DrawMethod) DrawMethod()
        {
            return (new string[] {"ZSD_ZJ_Z_DZ"}, (Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds) =>
            {
                #region 初始化-------------------------------------------------
                //设定属性
                double 柱径垫座底径 = d["DZD"];
                double 柱径垫座顶高 = d["DZH1"];
                double 柱径垫座高 = d["DZH2"];
                double 柱径垫座宽 = d["DZW"];
                double 倾角弧度 = d["P"] * Math.PI / 180.0;
                double 井配斜角弧度 = d["a"] * Math.PI / 180.0;
                // Dividing by sin(a) stretches a size along the slant; for example, a=90° leaves
                // it unchanged and a=30° doubles it.
                double 垫座井内尺寸 = d["W"] / Math.Sin(井配斜角弧度);
                double 垫座垂直井外尺寸 = 柱径垫座宽 / Math.Sin(井配斜角弧度);
                // Example: with DZH1=1, an outer size of 3, an inner size of 1 and P=45°, the
                // height is 1+2·1=3.
                double 实体高 = 柱径垫座顶高 + (垫座垂直井外尺寸 - 垫座井内尺寸) * Math.Tan(倾角弧度);
                
                //坐标
                double 点x = d["x"];//传点x
                double 点y = d["y"];//传点y
                double 点z = d["z"];//传点z
                // Unlike P and a, 北偏角 is added without conversion, so it must already be in
                // radians.
                double 东北斜角弧度 = d["北偏角"] + 井配斜角弧度 - Math.PI / 2;
                #endregion

                // The top circle sits at depth 实体高 and the bottom circle is DZH2 lower, so the
                // whole solid lies below the origin.
                ulong circleId1 = CCreateObject.CreateCircle(new Point(-垫座垂直井外尺寸, 0, -实体高), 柱径垫座底径 * 0.5);
                ulong circleId2 = CCreateObject.CreateCircle(new Point(-垫座垂直井外尺寸, 0, -实体高 - 柱径垫座高), 柱径垫座底径 * 0.5);
                //第一次实体放样绘制
                ulong[] circleIds = new ulong[] { circleId1, circleId2 };
                // The loft reads the circles from the first array element onwards, so the ids must
                // stay adjacent and in order.
                ulong loftSolidId = CCreateObject.LoftSolid(ref circleIds[0], circleIds.Length);

                //删除圆
                CCreateObject.ObjectDelete(circleId1);
                CCreateObject.ObjectDelete(circleId2);

                //所有实体旋转
                CCreateObject.ObjectTransform_Z(loftSolidId, 东北斜角弧度);

                //将实体从原点移到传点
                CCreateObject.ObjectMove(loftSolidId, new Point(0, 0, 0), new Point(点x, 点y, 点z));

                //添加XData
                foreach (var item in s)
                {
                    Tools.AddXData(loftSolidId, item.Key, item.Value);
                }
                foreach (var item in d)
                {
                    Tools.AddXData(loftSolidId, item.Key, item.Value.ToString());
                }
                //赋色
                WebColorConverter colorConverter = new WebColorConverter();

                // The string dictionary must contain "color", either as a colour name or as
                // #RRGGBB.
                Color color =(Color)colorConverter.ConvertFromString(s["color"]);

                Tools.SetObjectColor(loftSolidId, color.R, color.G, color.B);

            });
            
        }
    }
}
