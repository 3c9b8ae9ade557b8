/*
 * Holds three strings, one per window, all set together by the constructor.
 */
using UnityEngine;

public class CommentData {
	
	public string window1;

	public string window2;

	public string window3;

	public CommentData (string window1, string window2, string window3) {
		this.window1 = window1;
		this.window2 = window2;
		this.window3 = window3;
	}
}
