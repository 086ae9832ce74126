/*
 * Carries a start index, an end index and an i value together as one object.
 */
using System;

[Serializable]
public class ThreadData
{
	public int start;

	public int end;

	public int i;

	public ThreadData(int start, int end, int i)
	{
		this.start = start;
		this.end = end;
		this.i = i;
	}
}
