/*
 * Implements the RC4 stream cipher. The constructor runs the key schedule once into noChangePerm.
 * Each filter call copies that permutation into perm, restarts both indices, then XORs the bytes
 * with the keystream. Since every call starts from the same state, filtering twice with one key
 * restores the original bytes.
 */
using System;

public class ARC4Filter {

    private byte index1 = 0;
    private byte index2 = 0;
    private	byte[] perm = new byte[256];
    private	byte[] noChangePerm = new byte[256];


    /// <summary>
    /// parameter must be non-empty; a zero length makes i % paramLen throw DivideByZeroException.
    /// </summary>
    public ARC4Filter(byte[] parameter) {
        int paramLen = parameter.Length;
        byte index = 0;
        /*
         * 初始化
         */
        for(int i = 0; i < 256; i ++)
            noChangePerm[i] = (byte)i;
        /*
         * 混乱置
         */
        for(int i = 0; i < 256; i ++) {
            // byte arithmetic wraps modulo 256, so index stays in 0..255 and the & 0xFF masks
            // change nothing.
            index += (byte)(noChangePerm[i] + parameter[i % paramLen]);
            byte a = noChangePerm[i];
            noChangePerm[i] = noChangePerm[index & 0xFF];
            noChangePerm[index & 0xFF] = a;
        }
        /*
         * 重置所有的index
         */
        index1 = 0;
        index2 = 0;
    }

    private void reset() {
        //对perm做置乱拷贝，为了每次产生的置乱结果一样
        Array.Copy(noChangePerm, 0, perm, 0, noChangePerm.Length);
        //重置所有的index
        index1 = 0;
        index2 = 0;
    }

    /// <summary>
    /// Works in place: the bytes of input are overwritten and the same array is returned.
    /// </summary>
    public byte[] filter(byte[] input) {
        reset();
        for (int index = 0, len = input.Length, it = 0; index < len; index ++) {
            //取出一个
            index2 += perm[(index1 = (byte) (index1 + 1)) & 0xFF];
            //将取出的和排在最前的交换
            byte a = perm[index1 & 0xFF];
            perm[index1 & 0xFF] = perm[index2 & 0xFF];
            perm[index2 & 0xFF] = a;
            //取出交换之后的那个
            it = (byte) (perm[index1 & 0xFF] + perm[index2 & 0xFF]);
            //输入到结果中进行异或
            input[index] = (byte) (input[index] ^ perm[it & 0xFF]);
        }
        return input;
    }
}
