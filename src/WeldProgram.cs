/*
 * Pairs a program name with an ordered list of WeldCommand steps. The constructor starts the list
 * empty, so ProgramSteps is only null if it is set to null later.
 */
using System.Collections.Generic;

namespace 三电极熔接系统
{
    /// <summary>
    /// 熔接程序
    /// </summary>
    public class WeldProgram
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeldProgram()
        {
            ProgramSteps = new List<WeldCommand>();
        }

        //熔接程序名称
        public string WeldProgramName { get; set; }

        //熔接程序
        public List<WeldCommand> ProgramSteps { get; set; }
    }
}
