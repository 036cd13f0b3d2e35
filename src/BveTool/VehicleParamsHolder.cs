/*
 * Declares a holder with a private list of Params and two counts, and no members that use them.
 */
using System.Collections.Generic;
using BveTool;
using BveTool.ParamLists;

namespace BveTool {
    class VehicleParamsHolder {
        private List<Params> buffer;
        private int maxRow;
        private int maxColumn;
    }
}
